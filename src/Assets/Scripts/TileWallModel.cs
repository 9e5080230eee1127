using UnityEngine;

[System.Serializable]	//Make variables show up in editor
public class TileWallModel : MonoBehaviour {

	public Tile owner;
	
	
	//Initialize the wall model variables. Set owner to be the super tile.
	//Set the tile material
	//Make this a child of the super tile
	public virtual void init (Tile own) {
		owner = own;
		
		// Parenting keeps the world position, so localPosition must be reset afterwards to sit on
		// the tile.
		transform.parent = owner.transform;
		transform.localPosition = new Vector3(0,0,0);
		
		name = "Tile Wall Model";
		
		GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/Wall", typeof(Texture2D)) as Texture2D;
        GetComponent<Renderer>().material.color = new Color(1,1,1);
		GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");

	}
	
	//Draw gizmos.
	public virtual void OnDrawGizmos() {
		Gizmos.color = Color.yellow;
		// owner.modelObject is this object, so the cube drawn is this wall's 2x2x1 collider size,
		// unscaled and at world position.
		Gizmos.DrawWireCube(transform.position, ((BoxCollider)owner.modelObject.GetComponent(typeof(BoxCollider))).size);
	}
}
