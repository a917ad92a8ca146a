/*
 * Swaps textures on this renderer's material slots according to the LEVEL value in PlayerPrefs,
 * loading each replacement by name from Resources. Levels with no matching branch keep their
 * original textures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object=UnityEngine.Object;

[Serializable()]
public class textureChangePath : MonoBehaviour
{
	public bool flagForPath10_2;

	public virtual IEnumerator Start()
	{
		// LEVEL is read only after this short delay, not in the first frame.
		yield return new WaitForSeconds(0.01f);
		// Each test reads LEVEL again; the values are distinct, so at most one branch runs. Every
		// branch writes slot 3 or higher except level 15, so the renderer needs at least four
		// materials for those levels.
		if (PlayerPrefs.GetInt("LEVEL") == 2)
		{
			this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile11");
			this.renderer.materials[4].mainTexture = (Texture)Resources.Load("tile20");
			this.renderer.materials[5].mainTexture = (Texture)Resources.Load("tile20");
			this.renderer.materials[6].mainTexture = (Texture)Resources.Load("tile20");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 4)
		{
			this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile11");
			this.renderer.materials[4].mainTexture = (Texture)Resources.Load("tile20");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 5)
		{
			this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile11");
			this.renderer.materials[5].mainTexture = (Texture)Resources.Load("tile20");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 6)
		{
			this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile11");
			this.renderer.materials[4].mainTexture = (Texture)Resources.Load("tile19");
			this.renderer.materials[5].mainTexture = (Texture)Resources.Load("tile19");
			this.renderer.materials[6].mainTexture = (Texture)Resources.Load("tile19");
			// Level 6 writes index 8, so the renderer must have at least nine materials for that
			// level, or the array access throws.
			this.renderer.materials[8].mainTexture = (Texture)Resources.Load("tile20");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 9)
		{
			this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile11");
			this.renderer.materials[4].mainTexture = (Texture)Resources.Load("tile20");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 10)
			this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile20");
		if (PlayerPrefs.GetInt("LEVEL") == 12)
		{
			this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile11");
			this.renderer.materials[4].mainTexture = (Texture)Resources.Load("tile20");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 13)
			this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile20");
		// Level 15 changes only slot 2, and only on objects whose flagForPath10_2 is set in the
		// inspector.
		if (PlayerPrefs.GetInt("LEVEL") == 15 && this.flagForPath10_2)
			this.renderer.materials[2].mainTexture = (Texture)Resources.Load("tile20");
	}

	public virtual void Main()
	{
	}
}
