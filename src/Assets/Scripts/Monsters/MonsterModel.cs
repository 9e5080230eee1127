using UnityEngine;

//This is the model for the given monster
//It is responsible for the monsters collision detection. If the monster is touched by the swinging weapon, it calls monster.hurt()

[System.Serializable]	//Make variables show up in editor
public class MonsterModel : MonoBehaviour {

	public Monster monster;
	

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	//Detect collision with weapon primitive
	public virtual void OnTriggerEnter (Collider col) {
		//If touched by weapon, call monster.hurt()
		if(col.gameObject.name=="WeaponObject" && ((WeaponModel)col.gameObject.GetComponent(typeof(WeaponModel))).weapon.swinging && !monster.hurting){
			// The !hurting check keeps one swing from stacking hurt coroutines. The coroutine runs
			// on this model, so it stops if this object is disabled.
			StartCoroutine(monster.hurt());
		}
	}
}
