using UnityEngine;
using System.Collections;

//The hero's weapon. While it swings, the weapon object in front of the hero is out and hurts the monsters it touches.

[System.Serializable]	//Make variables show up in editor
public class Weapon : MonoBehaviour {

	public bool swinging;
	public GameObject weaponObject;
	
	//Make the weapon object one unit in front of the hero model. It stays away until swung.
	public virtual void init (Character c) {
		weaponObject = GameObject.CreatePrimitive(PrimitiveType.Cube);
		weaponObject.name = "WeaponObject";
		// The weapon object is parented to the model so it follows the hero model.
		weaponObject.transform.parent = c.model.transform;
		weaponObject.transform.localPosition = new Vector3(0,1,0);
		((WeaponModel)weaponObject.AddComponent("WeaponModel")).weapon = this;
		weaponObject.GetComponent<BoxCollider>().isTrigger = true;
		// It stays hidden until swung; an inactive object makes no trigger contacts.
		weaponObject.SetActive(false);
	}
	
	//Swing: bring the weapon object out for .3 seconds.
	public virtual IEnumerator swing () {
		// Character checks swinging, so a press during these .3 seconds starts no second swing.
		swinging = true;
		weaponObject.SetActive(true);
		yield return new WaitForSeconds(.3f);
		weaponObject.SetActive(false);
		swinging = false;
	}
}
