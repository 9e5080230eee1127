using UnityEngine;

[System.Serializable]	//Make variables show up in editor
public class MonsterAttack : MonoBehaviour {

	public float range;
	public float speed;
	public bool fade;
	public float traveled;
	public float home;
	public Character hero;
	
	//Manually constructed initialization method
	//Load up the variables
	public virtual void init(float r, float s, bool f, float h) {
		range = r;
		speed = s;
		fade = f;
		traveled = 0;
		home = h;
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	//Every update: increment traveled distance.
	//Move the object in the direction it was spawned in.
	//If the traveled distance > the range, destory this object.
	//If this object is attached to a bullet that fades, alter the alpha in accordance with how far it has traveled.
	//If this bullet is a monster projectile, turn always towards the player.
	public virtual void Update () {
		traveled += Time.deltaTime * speed;
		// The heading comes from transform.up, so any rotation steers the shot.
		transform.position += transform.up * Time.deltaTime * speed;
		// Destroy takes effect at the end of the frame, so the fade below still runs this frame.
		if(traveled >= range) Destroy(gameObject);
		if(fade){
			Color faded = GetComponent<Renderer>().material.color;
			// E.g. range 10 and traveled 5 give alpha 0.5; alpha reaches 0 at full range.
			faded.a = 1 - traveled / range;
			GetComponent<Renderer>().material.color = faded;
		}
		// A home of 0 or less turns homing off. Otherwise the turn rate is 90 degrees per second
		// times home.
		if(home > 0) turnToHero(home);
	}
	
	//Turn towards the player. Multiplier will increase the turning rate if needed.
	public virtual void turnToHero(float multiplier) {
		Vector3 diff = transform.position - hero.model.transform.position;
		// The angle is shifted by -90 because forward is transform.up, then wrapped into 0 to 360.
		float deltaAngle = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg - 90;
		if(deltaAngle < 0) deltaAngle += 360;
		float direction = -1;
		if     (( transform.eulerAngles.z + (360 - deltaAngle)) % 360 < 180) direction = 1;
		transform.eulerAngles += new Vector3(0,0,Time.deltaTime * 90 * direction * multiplier);
	}
}
