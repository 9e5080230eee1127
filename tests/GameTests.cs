using UnityEngine;
using Xunit;

// Each test starts from an empty scene and drives the game through the stand-in's frame loop.
public class GameTests {

	public GameTests() {
		Scene.Clear();
		UnityEngine.Random.seed = 1;
	}

	/// <summary>
	/// Time.deltaTime is fixed at 1/60 s, so 60 frames make one second of game time.
	/// </summary>
	static void frames(int n) {
		for(int i = 0; i < n; i++) Scene.Frame();
	}

	static void swing() {
		Input.Press("space");
		// The press only shows up in Input.GetKeyDown on the next frame. Five frames are about .08
		// s, shorter than the .3 s swing, so the weapon is still out when the caller checks.
		frames(5);
	}

	static int count<T>() {
		return Object.FindObjectsOfType(typeof(T)).Length;
	}

	static Character hero() {
		Character c = new GameObject("Character").AddComponent<Character>();
		c.init();
		return c;
	}

	static T monster<T>(Character c, float x, float y) where T : Monster {
		T m = new GameObject(typeof(T).Name).AddComponent<T>();
		m.transform.position = new Vector3(x, y, 0);
		m.init(c);
		return m;
	}

	static Tile tile(string type, float x) {
		Tile t = new GameObject("Tile").AddComponent<Tile>();
		t.transform.position = new Vector3(x, 4, 0);
		t.init(type);
		return t;
	}

	[Fact]
	public void WallIsSolidAndFloorIsTrigger() {
		Tile wall = tile("Wall", 0), floor = tile("Floor", 1);
		Assert.Equal("Textures/Wall", wall.modelObject.GetComponent<Renderer>().material.mainTexture.name);
		Assert.False(wall.box.isTrigger);
		Assert.Equal(2, wall.box.size.x);
		Assert.Equal("Tile Floor Model", floor.modelObject.name);
		Assert.True(floor.box.isTrigger);
		Assert.Equal(1, floor.box.size.x);
	}

	[Fact]
	public void WallDrawsYellowGizmoWhereItIs() {
		tile("Wall", 3);
		tile("Floor", 0);
		frames(1);
		var drawn = Assert.Single(Gizmos.drawn);
		Assert.Equal((3f, 4f), (drawn.center.x, drawn.center.y));
		Assert.Equal(Color.yellow, drawn.color);
	}

	[Fact]
	public void SwingingWeaponHurtsMonsterOnceUntilRecovered() {
		Monster m = monster<Monster>(hero(), 0, 1);
		m.health = 3;
		// The weapon object stays inactive until a swing, so it can touch nothing and health must
		// stay at 3.
		frames(30);
		Assert.Equal(3, m.health);
		swing();
		Assert.Equal(2, m.health);
		// The first swing was 5 frames ago, so this makes 25 frames since the hit. The next swing
		// lands at about 26 frames, inside the 30-frame (.5 s) hurtRecovery, so health has to stay
		// at 2.
		frames(20);
		swing();
		Assert.Equal(2, m.health);
		// These 30 more frames end the hurting window, so the third swing hurts again.
		frames(30);
		swing();
		Assert.Equal(1, m.health);
	}

	[Fact]
	public void Monster4FleesDodgesSpitsAndDies() {
		Monster4 m = monster<Monster4>(hero(), 0, -.5f);
		frames(30);
		Assert.True(m.distanceToHero() > 1);
		m.model.transform.position = new Vector3(0, -1.5f, 0);
		m.model.transform.eulerAngles = new Vector3(0, 0, 0);
		frames(1);
		float x = m.model.transform.position.x;
		Assert.True(x < 0);
		swing();
		Assert.True(m.model.transform.position.x > x);
		m.spit();
		var spit = (MonsterAttack)Assert.Single(Object.FindObjectsOfType(typeof(MonsterAttack)));
		Assert.Equal("spit attack", spit.name);
		Assert.True(spit.fade && spit.home > 0 && spit.hero == m.hero);
		m.health = 0;
		frames(50);
		Assert.Equal(1, count<Monster4>());
		frames(15);
		Assert.Equal(0, count<MonsterModel>());
	}

	[Fact]
	public void Monster5BlinksEveryThreeSecondsAndIsUnhurtWhileOut() {
		Monster5 m = monster<Monster5>(hero(), 0, 1);
		swing();
		Assert.False(m.isVisible);
		Assert.Equal(0, m.model.GetComponent<Renderer>().material.color.a);
		Assert.Equal(1, m.vip1Sound.plays);
		Assert.Equal(2, m.health);
		frames(180);
		Assert.True(m.isVisible);
		Assert.Equal(1, m.vip2Sound.plays);
		swing();
		Assert.Equal(1, m.health);
	}

	[Fact]
	public void Monster6GetsBehindHeroAndLunges() {
		Monster6 m = monster<Monster6>(hero(), 4, 0);
		// Stops at the first frame on which lunging is set, or after 1200 frames (20 s).
		for(int i = 0; i < 1200 && !m.lunging; i++) frames(1);
		Assert.InRange(m.heroAngle(), 160, 200);
		frames(10);
		Assert.True(m.distanceToHero() < 3.5f);
	}

	[Fact]
	public void MonsterAttackFliesFadesHomesAndEnds() {
		MonsterAttack attack = GameObject.CreatePrimitive(PrimitiveType.Sphere).AddComponent<MonsterAttack>();
		attack.transform.position = new Vector3(-2, 0, 0);
		attack.init(1, 1, true, 1);
		attack.hero = hero();
		frames(30);
		Assert.InRange(attack.transform.position.y, .2f, .5f);
		Assert.InRange(attack.GetComponent<Renderer>().material.color.a, .4f, .6f);
		Assert.InRange(attack.transform.eulerAngles.z, 300, 359);
		frames(31);
		Assert.Equal(0, count<MonsterAttack>());
	}

	[Fact]
	public void GameManagerStartsRoomHeroAndMonsters() {
		new GameObject("GameManager").AddComponent<GameManager>();
		frames(3);
		Assert.Equal(121, count<Tile>());
		// An 11 by 11 border holds 121 - 81 = 40 wall tiles.
		Assert.Equal(40, count<TileWallModel>());
		Assert.Equal(1, count<Character>());
		Assert.Equal(3, count<Monster>());
		// The Monster code shown moves only model.transform and leaves the root where it spawned,
		// so this checks that each model has moved within three frames.
		foreach(Monster m in Object.FindObjectsOfType(typeof(Monster))) Assert.NotEqual(m.transform.position, m.model.transform.position);
	}
}
