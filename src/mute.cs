/*
 * Toggles all audio when its own GUITexture is tapped, flipping the shared static mute1 and
 * setting AudioListener.volume to 0 or 1. It shows the matching texture every frame.
 */
using UnityEngine;

public class mute : MonoBehaviour {

	public static bool mute1;
	GUITexture sound;
	public Texture2D muteTex;
	public Texture2D unMuteTex;

	void Start () {

 
		sound = guiTexture;
		 
		
	}
	
	// Update is called once per frame
	void Update () {
	
	if(mute1){
			transform.guiTexture.texture = muteTex;
		}
		else{
			transform.guiTexture.texture = unMuteTex;
		}


		if(Input.GetMouseButtonDown(0))
		{
			if(sound.GetScreenRect().Contains(Input.mousePosition))
			{
				print("sound");
				if(!mute1){
						mute1 = true;
						AudioListener.volume = 0;
					 
				}else{
						mute1 = false;
						AudioListener.volume = 1;
						

				}

			}
		}	
	
	}
}
