/*
 * Marks steps along a path by swapping textures, loaded from Resources by name, onto chosen
 * material slots of this object's renderer; respawn undoes what drawStart sets.
 */
using UnityEngine;

[System.Serializable]
public class pathLvl22 : MonoBehaviour {

	public virtual void Start () {
	
	}
	
	/// <summary>
	/// Count 1 sets slot 3, 2 sets slot 6, and 3 sets slots 4 and 8 with two different textures;
	/// any other count changes nothing.
	/// </summary>
	public virtual void drawStart ( int myCount  ){
		if( myCount == 1){
			renderer.materials[3].mainTexture = (Texture)Resources.Load("tile19");
		}
		else if( myCount == 2){
			renderer.materials[6].mainTexture = (Texture)Resources.Load("tile19");
		}
		else if( myCount == 3){
			renderer.materials[4].mainTexture = (Texture)Resources.Load("tile19");
			renderer.materials[8].mainTexture = (Texture)Resources.Load("tile20");
		}
	}
	
	public virtual void respawn (){
		// Resets all four slots drawStart can touch to the same texture, clearing every step drawn
		// so far.
		renderer.materials[3].mainTexture = (Texture)Resources.Load("tile11");
		renderer.materials[6].mainTexture = (Texture)Resources.Load("tile11");
		renderer.materials[4].mainTexture = (Texture)Resources.Load("tile11");
		renderer.materials[8].mainTexture = (Texture)Resources.Load("tile11");
	}

	public virtual void Main (){}

}
