/*
 * Builds a tile from a cube primitive, swapping its built-in collider for a box collider; any type
 * other than "Wall" yields a floor. The cube stays inactive until its model and collider are set
 * up.
 */
using UnityEngine;

[System.Serializable]	//Make variables show up in editor
public class Tile : MonoBehaviour {
	public GameObject modelObject;
	public BoxCollider box;
	
	//Create a floor tile or a wall tile. 
	public virtual void init (string type) {
		modelObject = GameObject.CreatePrimitive(PrimitiveType.Cube);         
        modelObject.collider.enabled = false;
        modelObject.SetActive(false);
		if(type=="Wall"){
			TileWallModel wallModel = (TileWallModel)modelObject.AddComponent("TileWallModel");
			box = (BoxCollider)modelObject.AddComponent("BoxCollider");
			box.center = wallModel.transform.position;
			box.size = new Vector3(2,2,1);	
			wallModel.init(this);
		}
		else{
			TileFloorModel floorModel = (TileFloorModel)modelObject.AddComponent("TileFloorModel");
			box = (BoxCollider)modelObject.AddComponent("BoxCollider");
			box.center = floorModel.transform.position;
			box.size = new Vector3(1,1,1);	
			// As a trigger, the floor collider reports overlaps without blocking movement, unlike
			// the solid wall box.
			box.isTrigger = true;
			floorModel.init(this);
		}
		modelObject.SetActive(true);
	}
}
