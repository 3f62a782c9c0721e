using UnityEngine; 

/// <summary>
/// Level-select grid drawn with immediate-mode GUI. Level 1 is always open, and level N loads only
/// when levelcompletecheck1 is at least N.
/// </summary>
public class levels : MonoBehaviour {
	int levelcompletecheck1;
		
	// Use this for initialization
	void Start () {
		levelcompletecheck1 = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
	}
	
	// Update is called once per frame
	void Update () {
	}
		
	void OnGUI(){
		
		// Buttons are each 1/8 of the screen in width and height. There are three columns, at 1/6,
		// 1/3 and 1/2 of the width, and rows at 1/8, 1/3.5 and 1/2.25 of the height. Level 10 sits
		// alone under the middle column.
		Rect rectObj = new Rect ((Screen.width/6), (Screen.height/8), (Screen.width/8), (Screen.height/8));
		Rect rectObj1 = new Rect (((Screen.width/3)) , (Screen.height/8), (Screen.width/8), (Screen.height/8));
		Rect rectObj2 = new Rect ((Screen.width/2) , (Screen.height/8), (Screen.width/8), (Screen.height/8));
		
		Rect rectObj3 = new Rect ((Screen.width/6) , (Screen.height/3.5f), (Screen.width/8), (Screen.height/8));
		Rect rectObj4 = new Rect ((Screen.width/3) , (Screen.height/3.5f), (Screen.width/8), (Screen.height/8));
		Rect rectObj5 = new Rect ((Screen.width/2) , (Screen.height/3.5f), (Screen.width/8), (Screen.height/8));
		
		Rect rectObj6 = new Rect ((Screen.width/6) , (Screen.height/2.25f), (Screen.width/8), (Screen.height/8));
		Rect rectObj7 = new Rect ((Screen.width/3) , (Screen.height/2.25f), (Screen.width/8), (Screen.height/8));
		Rect rectObj8 = new Rect ((Screen.width/2) , (Screen.height/2.25f), (Screen.width/8), (Screen.height/8));
		
		Rect rectObj10 = new Rect ((Screen.width/3) , Screen.height/1.6f, (Screen.width/8), (Screen.height/8));
		
		if(GUI.Button(rectObj,"LEVEL 1")){
			
			Application.LoadLevel("LEVEL1");
		}
		if(GUI.Button(rectObj1,"LEVEL 2")){
			
			// Together the two tests mean levelcompletecheck1 >= 2. The same pattern with N
			// applies to each level below.
			if(levelcompletecheck1 > 1 ||  levelcompletecheck1 == (2)){
				
				
				Application.LoadLevel("LEVEL2");
			}	
		}
		if(GUI.Button(rectObj2,"LEVEL 3")){
			
			if(levelcompletecheck1 > 2 ||  levelcompletecheck1 == (3)){
				
				
				Application.LoadLevel("LEVEL3");
			}	
		}
		if(GUI.Button(rectObj3,"LEVEL 4")){
			
			if(levelcompletecheck1 > 3 ||  levelcompletecheck1 == (4)){
				
				
				Application.LoadLevel("LEVEL4");
			}	
			
		}
		if(GUI.Button(rectObj4,"LEVEL 5")){
			
			if(levelcompletecheck1 > 4 ||  levelcompletecheck1 == (5)){
				
				
				Application.LoadLevel("LEVEL5");
			}	
			
		
		}
		if(GUI.Button(rectObj5,"LEVEL 6")){
			
			if(levelcompletecheck1 > 5 ||  levelcompletecheck1 == (6)){
				
				
				Application.LoadLevel("LEVEL6");
			}	
			
		}
		if(GUI.Button(rectObj6,"LEVEL 7")){
			
			if(levelcompletecheck1 > 6 ||  levelcompletecheck1 == (7)){
				
				
				Application.LoadLevel("LEVEL7");
			}	
			
		}
		if(GUI.Button(rectObj7,"LEVEL 8")){
			
			if(levelcompletecheck1 > 7 ||  levelcompletecheck1 == (8)){
				Application.LoadLevel("LEVEL8");	
			}
		}
		if(GUI.Button(rectObj8,"LEVEL 9")){
			
			if(levelcompletecheck1 > 8 ||  levelcompletecheck1 == (9)){
				
				
				Application.LoadLevel("LEVEL9");
			}	
			
		}
		if(GUI.Button(rectObj10,"LEVEL 10")){
			
			if(levelcompletecheck1 > 9 ||  levelcompletecheck1 == (10)){
			Application.LoadLevel("LEVEL10");
			}
		}
		 
	}
}
