/*
 * Shows the level-failed screen. Start resizes each GUITexture to the current screen width, then
 * animates the panels into place with iTween. Update passes each new left-click position to
 * MovementControl. MovementControl either goes to the menu scene, replays the level through the
 * Loading1 scene, or opens a store page.
 */
using UnityEngine; 
using System.Collections; 
public class levelfail : MonoBehaviour{

	GUITexture background; 
	GUITexture completetext;
	GUITexture lboard;
	GUITexture google;
	GUITexture achiev;
	GUITexture home; 
	GUITexture retry; 
	GUITexture crashboard;
	GUITexture lvlcombox; 
	GUITexture next; 
	GUITexture title; 
	GUITexture mgames; 
	GUITexture fb;
	GUITexture lvltext;
	Vector3 _initmgpos = new Vector3(0.62f,-3.25f, 5);
	Vector3 _initretrypos = new Vector3(0.45f,-3.25f,5);
	Vector3 _initcrashscalepos = new Vector3(3,3,3);
	Vector3 _crashscalepos = new Vector3(0.18f,0.3f,1);
	Vector3 _crashpos = new Vector3(-0.05f,-0.037f,1);
	Vector3 _lvlconboxpos = new Vector3(0.01f,0.079f,1);
	Vector3 _retrypos = new Vector3(0.41f,0.19f,1);
	Vector3 _homepos = new Vector3(0.76f,0.55f,5);
	Vector3 _mgamespos = new Vector3(0.75f,0.35f,5);
	Vector3 _nextpos  = new Vector3(0.44f,0.075f,1);
	Vector3 _fbpos = new Vector3(0.15f,0.01f,1);
	Vector3 _lvlcomtxtpos = new Vector3(0.15f,0.4f,1);
	Vector3 _lvltxtpos = new Vector3(0.06f,0.835f,1);
	Vector3 _lboardpos = new Vector3(0.01f,0,1);
	Vector3 _googlepos = new Vector3(0.632f,0.04f,1);
	Vector3 _achpos = new Vector3(0.1f,0,1);
	Vector3 _brshpos = new Vector3(0.2f,0.2f,1);
	Vector3 _titlePos = new Vector3(0.26f,0.76f,5);
	/// <summary>
	/// Copied from JControlledCar.currentlevel at Start, so the retry button builds its scene name
	/// from the level that was being played.
	/// </summary>
	int reloadlevel;
	/// <summary>
	/// Results of buttoncalculations, kept as fields because each helper reads the one set before
	/// it. The helpers' parameters hide the fields with the same names.
	/// </summary>
	float zval,xval,xdashval,ydashval,buttonwidth,buttonheight,pageres,minscreen;
	bool mgamesclicked;
		void xfun(float buttonwidth,float buttonheight)
		{
			xval = buttonwidth/buttonheight;
		}
		void xdashfun(float buttonwidth,float pageres,float minscreen)
		{
			xdashval = buttonwidth*minscreen/pageres;
		}
		void ydashfun(float minscreen,float xdashval)
		{
			ydashval = minscreen/xdashval;
		}
		void zfun(){
			zval = xval*ydashval;
		}
		
		
		/// <summary>
		/// Works out a size ratio for one texture. ydashval ends as 1280/width and zval as
		/// 1280/height, because minscreen cancels out. Example: a 256x128 inset gives xval 2,
		/// xdashval 96, ydashval 5 and zval 10. On a 640-pixel-wide screen, Start then sets the
		/// inset to 640/5 by 640/10, which is 128x64: the texture scaled by screen width over 1280,
		/// with its aspect kept.
		/// </summary>
		void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
			xfun(buttonwidth,buttonheight);
			xdashfun(buttonwidth,pageres,minscreen);
			ydashfun(minscreen,xdashval);
			zfun();
			
		}
	
	
	void Start(){
		JControlledCar.carhit = false;
		reloadlevel=JControlledCar.currentlevel;
	// The background and buttons keep their designed aspect, scaled by screen width. completetext,
	// innerbox and leveltext below are instead sized as fixed fractions of the screen.
	background = GameObject.Find("BG").guiTexture;
		buttoncalculations(background.pixelInset.width,background.pixelInset.height,1280,480);
		background.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		completetext = GameObject.Find("completetext").guiTexture;
		completetext.pixelInset = new Rect(0,0,Screen.width/1.75f,Screen.height/2);
		title = GameObject.Find("title").guiTexture;
		buttoncalculations(title.pixelInset.width,title.pixelInset.height,1280,480);
		title.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		home = GameObject.Find("home").guiTexture;
		buttoncalculations(home.pixelInset.width,home.pixelInset.height,1280,480);
		home.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		retry = GameObject.Find("replay").guiTexture;
		buttoncalculations(retry.pixelInset.width,retry.pixelInset.height,1280,480);
		retry.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
  		mgames = GameObject.Find("mgames").guiTexture;
  		buttoncalculations(mgames.pixelInset.width,mgames.pixelInset.height,1280,480);
  		mgames.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
  		lvlcombox = GameObject.Find("innerbox").guiTexture;
  		lvlcombox.pixelInset = new Rect(0,0,Screen.width/1.35f,Screen.height/1.1f);
  		crashboard = GameObject.Find("crashboard").guiTexture;
  		buttoncalculations(crashboard.pixelInset.width,crashboard.pixelInset.height,1280,480);
  		crashboard.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
  		lvltext = GameObject.Find("leveltext").guiTexture;
  		lvltext.pixelInset = new Rect(0,0,Screen.width/2,Screen.width/18);
  		 
		// The background fades in at once and the title drops in with an elastic ease over 1 s.
		// Home and retry start moving after 1 s and mgames after 1.2 s; when mgames arrives,
		// iTween calls loadadd on this object.
		iTween.FadeTo(background.gameObject, iTween.Hash("alpha", 1,"time",0.5,"delay",0,"easetype","easeincubic"));
		iTween.MoveTo(title.gameObject, iTween.Hash("x",_titlePos.x, "y",_titlePos.y ,"z",_titlePos.z, "time", 1,"delay",0, "easetype", "easeOutElastic"));      
		iTween.MoveTo(home.gameObject, iTween.Hash("x", _homepos.x,"y",_homepos.y ,"z",_homepos.z, "time", 0.75,"delay",1.0, "easetype", "easeOutQuint"));       
		iTween.MoveTo(retry.gameObject, iTween.Hash("x", _retrypos.x,"y",_retrypos.y ,"z",_retrypos.z, "time", 0.75,"delay",1.0, "easetype", "easeOutQuint")); 
		iTween.MoveTo(mgames.gameObject, iTween.Hash("x", _mgamespos.x,"y",_mgamespos.y ,"z",_mgamespos.z, "time", 0.75,"delay",1.2, "easetype", "easeOutQuint","onComplete","loadadd","onCompleteTarget",gameObject)); 
  	    // The crashboard fades in after 0.4 s, then from 0.5 s shrinks to zero scale while moving
  	    // to _crashscalepos over 0.4 s.
  	    iTween.FadeTo(crashboard.gameObject, iTween.Hash("alpha", 1,"time",0.2,"delay",0.4,"easetype","easeincubic"));
  	    iTween.ScaleTo(crashboard.gameObject, iTween.Hash("x",0,"y",0,"z",0,"time",0.4,"delay",0.5,"easetype","easeIn"));
  	    iTween.MoveTo(crashboard.gameObject, iTween.Hash("x",_crashscalepos.x,"y",_crashscalepos.y,"z",_crashscalepos.z,"time",0.4,"delay",0.5));
	    StartCoroutine("levelfailteadd");

	}
	void loadadd(){
	}
	
	IEnumerator levelfailteadd(){
		 yield return new WaitForSeconds(2);
	}
	
	void Update () {
		
		// GetMouseButtonDown is true only in the frame of the press, so one press calls
		// MovementControl once.
		if (Input.GetMouseButtonDown (0))
		{
			
			MovementControl (Input.mousePosition);
		}
		
	}
	
	void OnGUI(){
	}
	
	/// <summary>
	/// GetScreenRect and Input.mousePosition both measure pixels from the bottom-left, so the
	/// containment test needs no conversion.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		
		
		
		if(home.GetScreenRect().Contains(position)){
			Application.LoadLevel("MenuManager");
		}
		
		if(retry.GetScreenRect().Contains(position)){
			// Builds the scene name from the stored number, so level 3 gives "level3". It is set
			// on Loading1 before that scene loads.
			Loading1.levelName = "level"+reloadlevel;
			Application.LoadLevel("Loading1");
		}
		if(mgames.GetScreenRect().Contains(position)){
			Application.OpenURL("https://play.google.com/store/search?q=pub:Example Studios");
		}
		
	}
	
}
