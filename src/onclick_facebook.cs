/*
 * Opens a web page chosen by the exact name of this object when it is clicked. Ten names each map
 * to a fixed link, and any other name does nothing, so renaming the object in a scene silently
 * disables the button.
 */
using System;

[Serializable]
public class onclick_facebook : UnityEngine.MonoBehaviour
{ 
	public virtual void onClick()
	{ 
		if(gameObject.name == "facebook")
			UnityEngine.Application.OpenURL("http://www.facebook.com/pages/WelraRia/100000000000000");
		else if(gameObject.name == "twitter")
			UnityEngine.Application.OpenURL("https://twitter.com/WelraRia");
		else if(gameObject.name == "google")
			UnityEngine.Application.OpenURL("https://plus.google.com/100000000000000000000/posts");
		else if(gameObject.name == "WelraRia")
			UnityEngine.Application.OpenURL("http://welraria.example");
		else if(gameObject.name == "MusicBy")
			UnityEngine.Application.OpenURL("http://musician.example");
		else if(gameObject.name == "SoundBible")
			UnityEngine.Application.OpenURL("http://soundbible.com");
		else if(gameObject.name == "link1")
			UnityEngine.Application.OpenURL("http://www.musician.example");
		else if(gameObject.name == "link2")
			UnityEngine.Application.OpenURL("http://ccmixter.org/people/artist-one/profile");
		else if(gameObject.name == "link3")
			UnityEngine.Application.OpenURL("http://ccmixter.org/people/artist-two/profile");
		else if(gameObject.name == "guiButtonBuy")
			UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.WelraRia.DummyEscape");
	}

	public virtual void Main()
	{
	}
}
