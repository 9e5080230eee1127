using UnityEngine;

//Starts a game: an 11 by 11 room of tiles, walled, with the hero in the middle and three monsters around it.

[System.Serializable]	//Make variables show up in editor
public class GameManager : MonoBehaviour {

	public Character hero;
	
	// Use this for initialization
	public virtual void Start () {
		// x and y run 0 to 10 but sit at -5 to 5, centring the room on the hero. The outer ring of
		// 40 tiles are walls.
		for(int x = 0; x < 11; x++) for(int y = 0; y < 11; y++) {
			Tile tile = (Tile)new GameObject("Tile").AddComponent("Tile");
			tile.transform.position = new Vector3(x - 5, y - 5, 0);
			tile.init(x == 0 || y == 0 || x == 10 || y == 10 ? "Wall" : "Floor");
		}
		hero = (Character)new GameObject("Character").AddComponent("Character");
		hero.init();
		string[] monsters = {"Monster4", "Monster5", "Monster6"};
		for(int i = 0; i < 3; i++) {
			// The component is added by name, so each name must match a class.
			Monster monster = (Monster)new GameObject(monsters[i]).AddComponent(monsters[i]);
			// i = 0, 1, 2 puts monsters at x -3, 0, 3, three units below the hero.
			monster.transform.position = new Vector3(3 * i - 3, -3, 0);
			monster.init(hero);
		}
	}
}
