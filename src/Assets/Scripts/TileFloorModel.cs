using UnityEngine;

[System.Serializable]	//Make variables show up in editor
public class TileFloorModel : MonoBehaviour {

	public Tile owner;
	
	//Initialize the floor model variables. Set owner to be the super tile.
	//Set the tile material
	//Make this a child of the super tile
	public virtual void init(Tile own) {
		owner = own;
		
		// Parenting keeps the world position, so localPosition must be reset afterwards to sit on
		// the tile.
		transform.parent = owner.transform;
		transform.localPosition = new Vector3(0,0,0);
		
		name = "Tile Floor Model";
		
		GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/Floor", typeof(Texture2D)) as Texture2D;
        GetComponent<Renderer>().material.color = new Color(1,1,1);
        // The transparent shader lets material alpha take effect.
        GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
	}


}
