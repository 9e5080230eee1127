// Plays Unity's part: ten seconds of a game, the player pressing space once a second, then the monsters and tiles left.
using UnityEngine;

public static class Program {
	public static void Main () {
		new GameObject("GameManager").AddComponent<GameManager>();
		// 600 frames at the stub's fixed 1/60 second make ten seconds, and a press every 60th
		// frame makes one a second.
		for(int frame = 0; frame < 600; frame++) {
			if(frame % 60 == 0) Input.Press("space");
			Scene.Frame();
		}
		foreach(Monster monster in Object.FindObjectsOfType(typeof(Monster))) {
			Vector3 at = monster.model.transform.position;
			System.Console.WriteLine($"{monster.name}: health {monster.health}, at ({at.x:0.0}, {at.y:0.0})");
		}
		System.Console.WriteLine($"The room has {Object.FindObjectsOfType(typeof(Tile)).Length} tiles.");
	}
}
