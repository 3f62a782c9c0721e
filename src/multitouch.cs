using UnityEngine; 

/// <summary>
/// Touch and keyboard throttle and brake. The static flags are cleared at the start of every
/// Update, so they stay true only while a touch or key is held.
/// </summary>
public class multitouch : MonoBehaviour {
	public GUITexture Gbrake;
	public GUITexture GDrivee;
	public static  bool accelG;
	public static  bool deAccelG;
	public static  bool gearG;
	public static GameObject controls;
	GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive;
	int BTouchCount;  
	bool Released;   
 
	private void MovementControl(Vector2 position)
	{
		if(controls.activeInHierarchy)  
		{
			
			if(GDrivee.GetScreenRect().Contains(position))
			{
				 
				accelG = true;   
			}
		}
		
		if(controls.activeInHierarchy)
		{	
			if(Gbrake.GetScreenRect().Contains(position))
			{
				deAccelG = true;   
				Sounds_PlayArea.myscript.sound_CarIdle.audio.Play ();
			}
		}
	}
	
	void Start () {
	
  		 gearG = false;
			GDrivee.pixelInset = new Rect(0, 0, Screen.width / 15f, Screen.height / 8f);
			Gbrake.pixelInset = new Rect(0, 0, (Screen.width / 16), Screen.height / 4.5f);
			controls=GameObject.Find("NewPlayareabtns");
 			// The on-screen controls start hidden, and touches over them are ignored until the
 			// object is active.
 			controls.SetActive(false); 
		
		 
	}
	
	// Update is called once per frame
	void Update () { 
	    accelG = false;
		deAccelG = false;
		// The controls are hidden again on any frame where the level has failed or has not yet
		// started, and shown on every other frame.
		if(JControlledCar.levelfail || !JControlledCar.started)
		{
			controls.SetActive(false);
		}
		else controls.SetActive(true);
		
		Input.multiTouchEnabled = true; // Enable multi touch for control
		for(int i = 0 ; i < Input.touchCount ; ++i)
		{
			Touch touch = Input.GetTouch(i); // Get info on the touch
		 if(controls.activeInHierarchy)
			{	 
				if(GDrivee.GetScreenRect().Contains(touch.position))
				{	 
		            accelG = true; 
				}
			}
			 	if(controls.activeInHierarchy)
			{
				if(Gbrake.GetScreenRect().Contains(touch.position))
				{		
						
					deAccelG = true; 
				}
			}
		}		
		 
        // Arrow keys are checked after touches and only ever set flags to true, so keyboard and
        // touch input add together.
        if(Input.GetKey(KeyCode.UpArrow))
		{
			accelG = true;
		}
		if(Input.GetKey(KeyCode.DownArrow))
		{
			deAccelG = true;
		}
  	} 
	
	
	
	void OnMouseDrag()
	{
	
	}
}
