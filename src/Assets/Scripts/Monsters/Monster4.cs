using UnityEngine;

[System.Serializable]	//Make variables show up in editor
public class Monster4 : Monster {

	//NEW REVIVE USAGE
	public bool recovery;

	public Monster4() {

	}

	//Initialize Monster 4, a varition of Monster3. This monster attempts to run away from the Character.
	public override void init (Character c) {
		base.init(c);
		health = 2;
		hurtRecovery = .2f;
		moveSpeed = 1.5f;
		// Half-size model; the collider below is sized separately and does not follow this scale.
		model.transform.localScale = new Vector3(.5f,.5f,.5f);
		model.GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/Monster4", typeof(Texture2D)) as Texture2D;
		
		// The box runs 10 units deep in z, so contacts still register if z drifts from the play
		// plane.
		modelObject.GetComponent<BoxCollider>().size = new Vector3(.4f,.4f,10);
	}

	//NEW REVIVE USAGE
	public override void Update(){
		// Health is knocked 101 lower once die() starts, so this branch cannot start it again.
		// E.g. 0 becomes -101, and no branch runs after that.
		if(health > 0) act();
		else if(health > -100) {
			StartCoroutine(die(1));
			health-= 101;
		}
	}
	
	//Monster4 actions: Turn towards hero (if not dead). Move Backwards while facing hero.
	//If you are close to the hero and the hero attacks, move right.
	//Periodically use spit attack (shoot a projectile towards the hero).
	public override void act() {
		//Keep the monster in the 2D plane. If it wanders far from the hero, the user will not be able to defeat it. This should never happen, but is implemented as a prevention.
		Vector3 position = model.transform.position;
		position.z = 0;
		model.transform.position = position;
		turnToHero();
		moveLeft();
		if(distanceToHero() < 1)	StartCoroutine(flee(moveSpeed,1));
		if(hero.weapon.swinging && distanceToHero() < 2) moveRight(3);
		// About a 0.1% chance per frame, so the spit rate depends on frame rate.
		if(Random.value > .999f) spit();
	}
	
	//Spit attack: Create a projectile and apply it to the AI. Make a small one.
	//This projectile does not break even when it hits a tile.
	public override void spit() {
		GameObject spitAttack;
		MonsterAttack attack;
		
		spitAttack = GameObject.CreatePrimitive(PrimitiveType.Sphere);         
		attack = (MonsterAttack)spitAttack.AddComponent("MonsterAttack");
		attack.transform.localPosition = new Vector3(0,0,0);
        attack.transform.position = model.transform.position;
        attack.transform.rotation = model.transform.rotation;
		attack.name = "Monster Attack";        
		attack.GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/bullet2", typeof(Texture2D)) as Texture2D;
        attack.GetComponent<Renderer>().material.color = new Color(1,1,1);
        attack.GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
        attack.transform.localScale = new Vector3(.5f,.5f,1);
		// Range 10 at speed .65 gives about 15.4 s of flight. The shot fades and homes at 4x,
		// which is 360 degrees per second.
		attack.init(10, .65f, true, 4);
		attack.hero = hero;
		
		//Make the collider
		spitAttack.GetComponent<Collider>().enabled = false;
		
		// The sphere's own collider is off, so the only collider left is this trigger box.
		spitAttack.AddComponent(typeof(BoxCollider));
		spitAttack.GetComponent<BoxCollider>().name = "spit attack";
		spitAttack.GetComponent<BoxCollider>().isTrigger = true;
		spitAttack.GetComponent<BoxCollider>().size = new Vector3(.4f,.4f,10);

		// A trigger contact needs a Rigidbody on one side. Gravity is off and rotation is frozen,
		// so only MonsterAttack.Update sets its path and heading.
		spitAttack.AddComponent(typeof(Rigidbody));
		spitAttack.GetComponent<Rigidbody>().isKinematic = false;
		spitAttack.GetComponent<Rigidbody>().useGravity = false;
		spitAttack.GetComponent<Rigidbody>().inertiaTensor = new Vector3(1,1,1);
		spitAttack.GetComponent<Rigidbody>().freezeRotation = true;

	}
}
