using UnityEngine;

//This is the model of the hero's weapon. MonsterModel finds the weapon through it.

[System.Serializable]	//Make variables show up in editor
public class WeaponModel : MonoBehaviour {

	/// <summary>
	/// Set by Weapon.init, so a touched weapon object leads back to its Weapon.
	/// </summary>
	public Weapon weapon;
}
