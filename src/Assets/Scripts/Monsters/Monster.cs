using UnityEngine;
using System.Collections;

//Monster3, the plain monster that the other monsters vary. It walks at the hero, hits it when close and spits now and then.

[System.Serializable]	//Make variables show up in editor
public class Monster : MonoBehaviour {

	public Character hero;
	public GameObject modelObject;
	public MonsterModel model;
	public int health;
	public float hurtRecovery;
	public float moveSpeed;
	public bool hurting;
	public AudioSource vip1Sound;
	public AudioSource vip2Sound;

	//Keep the hero. Make the model, whose box is the trigger the weapon touches. Load the sounds.
	public virtual void init (Character c) {
		hero = c;
		modelObject = GameObject.CreatePrimitive(PrimitiveType.Cube);
		modelObject.transform.parent = transform;
		modelObject.transform.localPosition = new Vector3(0,0,0);
		model = (MonsterModel)modelObject.AddComponent("MonsterModel");
		model.monster = this;
		// The box is 10 deep in z, so it still meets the weapon's one-unit box when their z
		// differs by up to 5.5.
		modelObject.GetComponent<BoxCollider>().isTrigger = true;
		modelObject.GetComponent<BoxCollider>().size = new Vector3(1,1,10);
		// A trigger only reports a touch when one of the pair has a Rigidbody. Kinematic keeps
		// physics from moving it.
		modelObject.AddComponent<Rigidbody>().isKinematic = true;
		model.GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
		
		vip1Sound = gameObject.AddComponent<AudioSource>();
		vip1Sound.clip = Resources.Load("Sounds/vip1", typeof(AudioClip)) as AudioClip;
		vip2Sound = gameObject.AddComponent<AudioSource>();
		vip2Sound.clip = Resources.Load("Sounds/vip2", typeof(AudioClip)) as AudioClip;
		health = 1;
		moveSpeed = 1;
		hurtRecovery = .5f;
	}
	
	//Act while alive. When health runs out, die at once.
	public virtual void Update () {
		// die(0) still yields once, so Update runs again before removal. Dropping health by 101 (0
		// to -101) keeps die from starting twice.
		if(health > 0) act();
		else if(health > -100) {
			StartCoroutine(die(0));
			health -= 101;
		}
	}
	
	//Monster3 actions: turn to the hero and walk at it until close. When close, hit it now and then. Spit now and then.
	public virtual void act () {
		turnToHero();
		// These are chances per frame: about 2 in 100 frames hit when close, and about 1 in 1000
		// spit.
		if(distanceToHero() > 1) move();
		else if(Random.value > .98f) simpleMelee();
		if(Random.value > .999f) spit();
	}
	
	//Lose one health, then stay hurting (not hurt again) for hurtRecovery seconds.
	public virtual IEnumerator hurt () {
		hurting = true;
		health--;
		yield return new WaitForSeconds(hurtRecovery);
		hurting = false;
	}
	
	//Wait, then remove the model and the monster.
	public virtual IEnumerator die (float seconds) {
		yield return new WaitForSeconds(seconds);
		Destroy(modelObject);
		Destroy(gameObject);
	}
	
	//Back away from the hero at speed units a second for the given seconds.
	public virtual IEnumerator flee (float speed, float seconds) {
		// Only the model moves, so flee(2, .5) backs it one unit while the monster object stays
		// put.
		for(float t = 0; t < seconds; t += Time.deltaTime) {
			model.transform.position -= model.transform.up * speed * Time.deltaTime;
			yield return null;
		}
	}
	
	//Turn towards the hero, as MonsterAttack does. Multiplier will increase the turning rate if needed.
	public virtual void turnToHero (float multiplier = 1) {
		float direction = -1;
		// Adding 720 keeps the sum positive, since % keeps the dividend's sign. Below 180 means
		// the hero lies the way z grows, so it turns the shorter way.
		if((model.transform.eulerAngles.z - heroAngle() - hero.model.transform.eulerAngles.z + 720) % 360 < 180) direction = 1;
		model.transform.eulerAngles += new Vector3(0,0,Time.deltaTime * 90 * direction * multiplier);
	}
	
	//Move forwards at moveSpeed times the multiplier.
	public virtual void move (float multiplier = 1) {
		model.transform.position += model.transform.up * moveSpeed * multiplier * Time.deltaTime;
	}
	
	//Move backwards.
	public virtual void moveBack (float multiplier = 1) {
		move(-multiplier);
	}
	
	//Move right at moveSpeed times the multiplier.
	public virtual void moveRight (float multiplier = 1) {
		model.transform.position += model.transform.right * moveSpeed * multiplier * Time.deltaTime;
	}
	
	//Move left.
	public virtual void moveLeft (float multiplier = 1) {
		moveRight(-multiplier);
	}
	
	//Distance to the hero.
	public virtual float distanceToHero () {
		return Vector3.Distance(model.transform.position, hero.model.transform.position);
	}
	
	//Where this monster stands around the hero: degrees counter-clockwise from the way the hero faces. 180 is right behind it.
	public virtual float heroAngle () {
		Vector3 diff = model.transform.position - hero.model.transform.position;
		// Minus 90 because the model faces +y at z 0. For a monster just below an unturned hero
		// this gives -90 - 90 = -180, made 180 below.
		float angle = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg - 90 - hero.model.transform.eulerAngles.z;
		return (angle % 360 + 360) % 360;
	}
	
	//Spit a plain projectile straight at where the monster faces.
	public virtual void spit () {
		attack(10, 3);
	}
	
	//Hit the hero with a short projectile.
	public virtual void simpleMelee () {
		attack(1, 4);
	}
	
	//Create a projectile at the model, flying the way the model faces.
	public virtual void attack (float range, float speed) {
		MonsterAttack attack = GameObject.CreatePrimitive(PrimitiveType.Sphere).AddComponent<MonsterAttack>();
		attack.transform.position = model.transform.position;
		attack.transform.rotation = model.transform.rotation;
		attack.init(range, speed, false, 0);
		attack.hero = hero;
	}
	
	//Only Monster5 blinks; the plain monster does not.
	public virtual void blink () {
	
	}
	
	//Only Monster6 circles behind the hero; the plain monster does not.
	public virtual void circleBehind () {
	
	}
}
