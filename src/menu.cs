/*
 * Runs the main menu. Start counts its runs in the static showedtimes, resizes each button texture
 * through guiControl.buttoncalculations, and slides the car and buttons in with staggered iTween
 * moves. Update sends each left-click position to MovementControl. MovementControl sends the
 * start, settings and store buttons through the Loading scene and opens a store page for more
 * games. OnGUI starts a coroutine that raises nowShowBtn after 1.5 seconds.
 */
using UnityEngine; 
 using System.Collections; 
public class menu : MonoBehaviour {
	GameObject menuBg;
	GameObject newchar;
	GameObject newtitle;
	GameObject newstart;
	/// <summary>
	/// Static, so it keeps counting across scene loads for the life of the process. Start adds one
	/// each time the menu opens.
	/// </summary>
	public static int showedtimes=0;
	GUITexture title; 
	GUITexture playBtn; 
	GUITexture settingsBtn;  
	GUITexture rateUsBtn; 
	GUITexture lBoard; 
	GUITexture achivements; 
	GUITexture facebook; 
	GUITexture parking;
	GUITexture dlogo; 
	GUITexture storebtn; 
	GUITexture notSignedIn;
	public Texture2D GsignedIn; 
	GUITexture moregames; 
	GUITexture vehicletruck;
	GUITexture menustart;
	GameObject dummymenu; 
	GameObject menucar; GameObject Carlight1;
	GUITexture menu_title;
	GUITexture soldier;
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray(); 
	Vector3 initposiStore = new Vector3(0.78f, 0.83f, 0);
	Vector3 initposiSetting = new Vector3(0.75f, 0.716f, 0);		
	Vector3 initposiMoregames = new Vector3(0.74f, 0.6f, 0);
	Vector3 initposiLeaderboard = new Vector3(0.145F, 0.01f, 0);
	Vector3 initposiFacebook = new Vector3(0.24f, 0.02f, 0);
	Vector3 initposiAchievement = new Vector3(0.05f,0.012f,0);
	Vector3 initposiStart = new Vector3 (0.28f,0.31f,0);
	Vector3 initposiMenutitle = new Vector3(0.05f,0.45f,0);
	/// <summary>
	/// Passed as a world position for the menu car. The button targets, by contrast, are viewport
	/// units from 0 to 1 for GUITexture objects.
	/// </summary>
	Vector3 initposiMenucar = new Vector3(157.676f,-96.857f,391.729f);
	Vector3 initposiCarlight = new Vector3(0.22366f,0.53497f,1.69608f);
	bool mgamesclicked;
	bool rateUsclicked; 
	float buttonwidth,buttonheight,pageres,minscreen;
	float y;
	public Color selectedOverColor; 
	public GUIStyle mgames; 
	GameObject tweenObject; 
	bool nowShowBtn; 
		    
	
	// Use this for initialization
	void Start () {
		
		showedtimes++;

  	  dummymenu= GameObject.Find("dummymenu");
	  menucar = GameObject.Find("menucar");
	  Carlight1=  GameObject.Find("Carlight");
      menu_title = GameObject.Find("menu_title").guiTexture; 
      // Each call reads the texture's own inset size. The next line reads guiControl.ydashval and
      // guiControl.zval, so the call must come first. The pair of lines is repeated for each
      // button.
      guiControl.buttoncalculations(menu_title.pixelInset.width,menu_title.pixelInset.height,1280,480);
      menu_title.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

      menustart = GameObject.Find("menustart").guiTexture; 
      guiControl.buttoncalculations(menustart.pixelInset.width,menustart.pixelInset.height,1280,480);
      menustart.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
       
	   settingsBtn = GameObject.Find("SettingsBtn").guiTexture; 
	   guiControl.buttoncalculations(settingsBtn.pixelInset.width,settingsBtn.pixelInset.height,1280,480);
	   settingsBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	   
	   storebtn = GameObject.Find("storebtn").guiTexture; 
	   guiControl.buttoncalculations(storebtn.pixelInset.width,storebtn.pixelInset.height,1280,480);
	   storebtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	   
	   lBoard = GameObject.Find("lBoard").guiTexture; 
	   guiControl.buttoncalculations(lBoard.pixelInset.width,lBoard.pixelInset.height,1280,480);
	   lBoard.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	   
	   achivements = GameObject.Find("Achivements").guiTexture; 
	   guiControl.buttoncalculations(achivements.pixelInset.width,achivements.pixelInset.height,1280,480);
	   achivements.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	   
	   moregames = GameObject.Find("mgames").guiTexture; 
	   guiControl.buttoncalculations(moregames.pixelInset.width,moregames.pixelInset.height,1280,480);
	   moregames.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	   
	   facebook = GameObject.Find("facebook").guiTexture; 
	   guiControl.buttoncalculations(facebook.pixelInset.width,facebook.pixelInset.height,1280,480);
	   facebook.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	   
	   // Delays run from 0 to 1.6 seconds so the pieces arrive one after another. moregames and
	   // achivements share the 1.0 s start. When facebook, the last one, arrives, iTween calls
	   // loadadd on this object.
	   iTween.MoveTo(menucar, iTween.Hash("x", initposiMenucar.x, "y",initposiMenucar.y ,"z",initposiMenucar.z, "time",1,"delay",0.0));       
	   iTween.MoveTo(menustart.gameObject, iTween.Hash("x", initposiStart.x, "y",initposiStart.y ,"z",initposiStart.z, "time",1,"delay",0.3));   
	   iTween.MoveTo(storebtn.gameObject, iTween.Hash("x",initposiStore.x, "y",initposiStore.y ,"z",initposiStore.z, "time",1,"delay",0.5));    
	   iTween.MoveTo(settingsBtn.gameObject, iTween.Hash("x", initposiSetting.x,"y",initposiSetting.y ,"z",initposiSetting.z, "time",1,"delay",0.7));    
	   iTween.MoveTo(moregames.gameObject, iTween.Hash("x",initposiMoregames.x, "y",initposiMoregames.y ,"z",initposiMoregames.z, "time",1,"delay",1.0));    
	   iTween.MoveTo(achivements.gameObject, iTween.Hash("x", initposiAchievement.x,"y",initposiAchievement.y ,"z",initposiAchievement.z, "time",1,"delay",1.0));    
	   iTween.MoveTo(lBoard.gameObject, iTween.Hash("x",initposiLeaderboard.x, "y",initposiLeaderboard.y ,"z",initposiLeaderboard.z, "time",1,"delay",1.3)); 
	   iTween.MoveTo(facebook.gameObject, iTween.Hash("x",initposiFacebook.x, "y",initposiFacebook.y ,"z",initposiFacebook.z, "time",1,"delay",1.6,"onComplete","loadadd","onCompleteTarget",gameObject));   
	   
	}
	 
	void OnDisable() 
	{
	}
	void loadadd(){
	}
	 
	void authenticationSucceededEvent (string param) 
	{ 
	}
	 
	public void showChartBoost()
	{
	}
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonDown (0))
		{
			
			MovementControl (Input.mousePosition);
		}
		
		
		 // Records the settings button's current height each frame, including while its tween is
		 // moving it.
		 y = settingsBtn.gameObject.transform.position.y;
	}
	
	
	/// <summary>
	/// Start, settings and store all load the Loading scene. They differ only in the
	/// Loading.levelName they set for it to open next.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		if(menustart.GetScreenRect().Contains(position))
		{
			 
			Loading.levelName = "levelselectionpage"; 
    		Application.LoadLevel("Loading");
			
		}
		if(settingsBtn.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Loading");

			Loading.levelName = "settingsnew"; 


		}
		if(storebtn.GetScreenRect().Contains(position))
		{
			
			Application.LoadLevel("Loading");
			Loading.levelName = "Store"; 

		}
		if(facebook.GetScreenRect().Contains(position))
		{
		}
		if(achivements.GetScreenRect().Contains(position))
		{
		}
		if(lBoard.GetScreenRect().Contains(position))
		{
		
		}
		if(moregames.GetScreenRect().Contains(position) && !mgamesclicked)
		{
			
			Application.OpenURL("https://play.google.com/store/search?q=pub:Example Studios");
		}
		
	}
	
	/// <summary>
	/// OnGUI can run several times a frame, and each call starts another showBtn. The first to
	/// finish, 1.5 s after the first call, sets nowShowBtn; later ones set it to true again.
	/// </summary>
	void OnGUI()
	{
		StartCoroutine(showBtn()); 
		if(nowShowBtn){
			
		}
	}
	/// <summary>
	/// WaitForSeconds counts scaled game time, so a zero time scale would hold the flag back.
	/// </summary>
	IEnumerator showBtn(){
	  yield return new WaitForSeconds(1.5f);
      nowShowBtn = true;
	 	 
	}
	 
}
