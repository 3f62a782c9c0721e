/*
 * Reads the unlocked count once at Start, so a value saved later is seen only when the component
 * starts again. Each OnGUI pass rebuilds the button rects from the current screen size and loads
 * the scene of a clicked level that is open.
 */
using UnityEngine; 

/// <summary>
/// Level-select grid drawn with immediate-mode GUI. Level 1 is always open, and level N loads only
/// when unlockedLevel is at least N.
/// </summary>
public class levels : MonoBehaviour {
	int unlockedLevel;
		
	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 when the key is missing, which leaves only level 1 open.
		unlockedLevel = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
	}
	
	// Update is called once per frame
	void Update () {
	}
		
	void OnGUI(){
		
		// Columns sit at 1/6, 1/3 and 1/2 of the width; rows sit at the height divided by 8, 3.5,
		// 2.25 and 1.6. Each button is 1/8 of the screen in both directions. Screen.width/6 is
		// integer division: at 1280x720, level 1 sits at (213, 90) and is 160x90, and level 4 sits
		// at (213, 205.7).
		Rect level1Rect = new Rect ((Screen.width/6), (Screen.height/8), (Screen.width/8), (Screen.height/8));
		Rect level2Rect = new Rect (((Screen.width/3)) , (Screen.height/8), (Screen.width/8), (Screen.height/8));
		Rect level3Rect = new Rect ((Screen.width/2) , (Screen.height/8), (Screen.width/8), (Screen.height/8));
		
		Rect level4Rect = new Rect ((Screen.width/6) , (Screen.height/3.5f), (Screen.width/8), (Screen.height/8));
		Rect level5Rect = new Rect ((Screen.width/3) , (Screen.height/3.5f), (Screen.width/8), (Screen.height/8));
		Rect level6Rect = new Rect ((Screen.width/2) , (Screen.height/3.5f), (Screen.width/8), (Screen.height/8));
		
		Rect level7Rect = new Rect ((Screen.width/6) , (Screen.height/2.25f), (Screen.width/8), (Screen.height/8));
		Rect level8Rect = new Rect ((Screen.width/3) , (Screen.height/2.25f), (Screen.width/8), (Screen.height/8));
		Rect level9Rect = new Rect ((Screen.width/2) , (Screen.height/2.25f), (Screen.width/8), (Screen.height/8));
		
		// Level 10 has a row of its own, in the middle column.
		Rect level10Rect = new Rect ((Screen.width/3) , Screen.height/1.6f, (Screen.width/8), (Screen.height/8));
		
		// GUI.Button returns true once for a completed click. Level 1 loads with no unlock check.
		if(GUI.Button(level1Rect,"LEVEL 1")){
			
			Application.LoadLevel("LEVEL1");
		}
		if(GUI.Button(level2Rect,"LEVEL 2")){
			
			// Together the two tests mean unlockedLevel >= 2. The same pattern with N
			// applies to each level below.
			if(unlockedLevel > 1 ||  unlockedLevel == (2)){
				
				
				Application.LoadLevel("LEVEL2");
			}	
		}
		if(GUI.Button(level3Rect,"LEVEL 3")){
			
			if(unlockedLevel > 2 ||  unlockedLevel == (3)){
				
				
				Application.LoadLevel("LEVEL3");
			}	
		}
		if(GUI.Button(level4Rect,"LEVEL 4")){
			
			if(unlockedLevel > 3 ||  unlockedLevel == (4)){
				
				
				Application.LoadLevel("LEVEL4");
			}	
			
		}
		if(GUI.Button(level5Rect,"LEVEL 5")){
			
			if(unlockedLevel > 4 ||  unlockedLevel == (5)){
				
				
				Application.LoadLevel("LEVEL5");
			}	
			
		
		}
		if(GUI.Button(level6Rect,"LEVEL 6")){
			
			if(unlockedLevel > 5 ||  unlockedLevel == (6)){
				
				
				Application.LoadLevel("LEVEL6");
			}	
			
		}
		if(GUI.Button(level7Rect,"LEVEL 7")){
			
			if(unlockedLevel > 6 ||  unlockedLevel == (7)){
				
				
				Application.LoadLevel("LEVEL7");
			}	
			
		}
		if(GUI.Button(level8Rect,"LEVEL 8")){
			
			if(unlockedLevel > 7 ||  unlockedLevel == (8)){
				Application.LoadLevel("LEVEL8");	
			}
		}
		if(GUI.Button(level9Rect,"LEVEL 9")){
			
			if(unlockedLevel > 8 ||  unlockedLevel == (9)){
				
				
				Application.LoadLevel("LEVEL9");
			}	
			
		}
		if(GUI.Button(level10Rect,"LEVEL 10")){
			
			if(unlockedLevel > 9 ||  unlockedLevel == (10)){
			Application.LoadLevel("LEVEL10");
			}
		}
		 
	}
}
