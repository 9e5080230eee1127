using UnityEngine;

//The hero. Monsters hunt it; it swings its weapon at them when the player presses space.

[System.Serializable]	//Make variables show up in editor
public class Character : MonoBehaviour {

	public GameObject model;
	public Weapon weapon;
	
	//Make the hero model, a child of the hero, and the weapon in front of it.
	public virtual void init () {
		model = GameObject.CreatePrimitive(PrimitiveType.Cube);
		model.transform.parent = transform;
		model.transform.localPosition = new Vector3(0,0,0);
		// Weapon.init parents its object to model, so the model must be made first.
		weapon = (Weapon)gameObject.AddComponent("Weapon");
		weapon.init(this);
	}
	
	//Swing the weapon when the player presses space, unless it is already swinging.
	public virtual void Update () {
		// Presses during a swing are skipped, so overlapping swings cannot hide the weapon early.
		if(Input.GetKeyDown("space") && !weapon.swinging) StartCoroutine(weapon.swing());
	}
}
