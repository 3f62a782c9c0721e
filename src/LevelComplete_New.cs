/*
 * Runs the end-of-level results screen for a Unity scene built from GUITexture widgets. Start
 * sizes every widget for the current screen and parks it off-screen, then slides in either the
 * results panel or the game-win panel, depending on flags left by JControlledCar. Start also saves
 * the next unlocked level, the truck unlocks and the best score to PlayerPrefs, and schedules the
 * ad call and the score text with Invoke. After that, Update polls the buttons every frame, and
 * each button plays a sound, loads another scene, opens a link or re-runs the slide animations.
 */
using UnityEngine;

public class LevelComplete_New : MonoBehaviour {

	/// <summary>
	/// Set to the live instance in Start, so it stays null until this component has started.
	/// </summary>
	public static LevelComplete_New myscript=null;
	//Animation

	Vector3 congrats_Title_Gui_Pos = new Vector3(1.5f,0.9F,1);
	Vector3 level_Complete_Title_Gui_Pos = new Vector3(-1.5f,0.51F,1);
	Vector3 results_Title_Gui_Pos = new Vector3 (1.5f,0.85F,0);
	Vector3 board_Lvl_Cmplt_Gui_Pos = new Vector3 (-1.5f,0.25F,0);
	Vector3 your_time_Lvl_Cmplt_Gui_Pos = new Vector3(-1.5f,0.65F,1);
	Vector3 target_time_Lvl_Cmplt_Gui_Pos = new Vector3(-1.5f,0.55F,1);
	
	//Buttons

	Vector3 continue_Lvl_Cmplt_Gui_Pos = new Vector3 (1.5f,0.75F,0);
	Vector3 replay_Lvl_Cmplt_Gui_Pos = new Vector3 (1.5f,0.48F,0);
	Vector3 home_Lvl_Cmplt_Gui_Pos = new Vector3 (1.5f,0.615F,0);
	Vector3 moreGames_Lvl_Cmplt_Gui_Pos = new Vector3 (1.5f,0.35F,0);
	/// <summary>
	/// Only the y values differ between stars. The x values in TweenResults spread the three stars
	/// 0.09 apart across the screen.
	/// </summary>
	Vector3 star1_Pos = new Vector3(-1.5f,0.32F,1);
	Vector3 star2_Pos = new Vector3(-1.5f,0.35F,1);
	Vector3 star3_Pos = new Vector3(-1.5f,0.32F,1);

	//Buttons
	Vector3 lBoard_Lvl_Cmplt_Gui_Pos = new Vector3 (-1.5f,0.05F,0);
	Vector3 Achieve_Lvl_Cmplt_Gui_Pos = new Vector3 (-1.5f,0.05F,1);

	Vector3 share_Lvl_Cmplt_Gui_Pos = new Vector3 (-1.5f,0.1F,1);
	Vector3 share_2_Lvl_Cmplt_Gui_Pos = new Vector3 (-1.5f,0.05F,1);
	Vector3 next_Lvl_Cmplt_Gui_Pos = new Vector3 (1.5f,0.1F,0);
	
	//GameWin
	Vector3 game_Win_Gui_Pos = new Vector3 (1.5f,0.9F,1);
	Vector3 you_Won_Game_Gui_Pos = new Vector3 (-1.5f,0.51F,1);
	
	public GUITexture congrats_Title_Gui;
	public GUITexture level_Complete_Title_Gui;
	public GUITexture results_Title_Gui;
	public GUITexture board_Lvl_Cmplt_Gui;
	public GUITexture your_time_Lvl_Cmplt_Gui;
	public GUITexture target_time_Lvl_Cmplt_Gui;
	public GUITexture continue_Lvl_Cmplt_Gui;
	public GUITexture replay_Lvl_Cmplt_Gui;
	public GUITexture home_Lvl_Cmplt_Gui;
	public GUITexture moreGames_Lvl_Cmplt_Gui;
	public GUITexture star1,star2,star3;

	public GUITexture lBoard_Lvl_Cmplt_Gui;
	public GUITexture Achieve_Lvl_Cmplt_Gui;

	public GUITexture share_Lvl_Cmplt_Gui;
	public GUITexture share_2_Lvl_Cmplt_Gui;
	public GUITexture next_Lvl_Cmplt_Gui;

	//GameWin
	public GUITexture game_Win_Gui;
	public GUITexture you_Won_Game_Gui;

	/// <summary>
	/// The Continue button sets this to true. It is static, so it survives the scene load that
	/// follows.
	/// </summary>
	public static bool nextLevel;
	public string totalTime;
	public float totalSecs;
	/// <summary>
	/// Elapsed time in seconds, copied from newsmoothfollow.initTime in Start and formatted by
	/// Timer into totalTime.
	/// </summary>
	public float timer;
	public string remainingTime;
	public GUIText totalTime_Gui;
	public GUIText remTime_Gui;

	/// <summary>
	/// Start copies the finished level number into this field, and unlockLevel is that number plus
	/// one.
	/// </summary>
	public static int nextLev;
	public static int unlockLevel;
	private float Score;
	private int BestScore;

	public static bool loadingTrue;


	/// <summary>
	/// All sizes passed to GuiTextureResizer are pixel sizes at this 1280 by 800 reference
	/// resolution.
	/// </summary>
	float buildTextureWidth = 1280.0f;
	float buildTextureHeight = 800.0f;

	void Start () 
	{
		// Scales the text with screen width: 1280 pixels wide gives font size 40.
		totalTime_Gui.fontSize = Screen.width / 32;
		remTime_Gui.fontSize = Screen.width / 32;

		myscript = this;
		// Every widget must be resized and moved off-screen before the tweens below begin, or they
		// would slide in from their scene-editor positions.
		LevelCompleteSetting ();
		timer = newsmoothfollow.initTime;

		// levelcompletes is checked first, so if both flags are set, only the level-complete
		// results are shown.
		if (JControlledCar.levelcompletes) 
		{
			TweenResults ();//result
		} 
		else if (JControlledCar.gameWin) 
		{
			TweenGameWinResults ();
		}

		// Unlocks the level after the one just finished, but never lowers saved progress. For
		// example, finishing level 3 gives unlockLevel 4, which is stored only if the saved value
		// is below 4.
		nextLev = JControlledCar.currentlevel;
		unlockLevel = nextLev;
		unlockLevel ++ ;

		if (unlockLevel > PlayerPrefs.GetInt (gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,unlockLevel);
		}

		// This must be read before Timer() runs, because Timer compares the new score against
		// BestScore. A missing key reads as 0, so the first finished run always counts as a best.
		BestScore=  PlayerPrefs.GetInt("BestScore");

		Timer ();
		CarUnlocking ();
		// Both calls are deferred by name through Invoke, so renaming either method silently stops
		// the call.
		Invoke ("ScorePushing", 0.1F);
		Invoke ("Ad_LvlCmplt_RunAction", 1.0F);
	}

	void Ad_LvlCmplt_RunAction()
	{
		// The ad is requested only on Android builds. Every other platform just logs a message.
		if (Application.platform == RuntimePlatform.Android) 
		{
			Showads.inst.showad ();
			print ("Ad_LvlCmplt_RunAction is Calling In Mobile");
		}
		else
		{
			print ("Ad_LvlCmplt_RunAction is Calling But You Dont Have Device!!!");
		}
	}
	/// <summary>
	/// Called 0.1 s after Start. It only prints a message.
	/// </summary>
	void ScorePushing()
	{
		print ("Score Pushing");
	}

	/// <summary>
	/// The thresholds add up. Finishing level 5 passes the 2 and 4 checks, so it unlocks trucks 2
	/// and 3. Flags are stored as the string "true", and a flag that is already set is simply
	/// written again.
	/// </summary>
	void CarUnlocking()
	{
		if (JControlledCar.currentlevel >= 2)
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
		}
		if (JControlledCar.currentlevel >= 4)
		{
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
		}
		if (JControlledCar.currentlevel >= 6)
		{
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
		}
		if (JControlledCar.currentlevel >= 8)
		{
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
		}
	}

	void OnGUI()
	{

	}

	/// <summary>
	/// Button input is polled here once per frame, instead of using collider or event callbacks.
	/// </summary>
	void Update() 
	{
		ButtonAction ();

	}
	/// <summary>
	/// Sizes each widget from its reference pixel size, then moves it to its off-screen start
	/// position. The sizes are taken from the screen at the time this runs, so a later resolution
	/// change is not followed.
	/// </summary>
	void LevelCompleteSetting()
	{
		//tRESULTS
		GuiTextureResizer (congrats_Title_Gui, 680.0f, 40.0f);  				//GUI
		GuiTextureResizer (level_Complete_Title_Gui, 508.0f, 120.0f);
		GuiTextureResizer (results_Title_Gui, 704.0f, 40.0f);
		GuiTextureResizer (board_Lvl_Cmplt_Gui, 603.2f, 477.91998f);
		GuiTextureResizer (your_time_Lvl_Cmplt_Gui, 196.0f, 24.0f);
		GuiTextureResizer (target_time_Lvl_Cmplt_Gui, 228.0f, 24.0f);
		GuiTextureResizer (continue_Lvl_Cmplt_Gui, 344.0f, 52.0f);
		GuiTextureResizer (replay_Lvl_Cmplt_Gui, 344.0f, 52.0f);
		GuiTextureResizer (home_Lvl_Cmplt_Gui, 344.0f, 52.0f);
		GuiTextureResizer (moreGames_Lvl_Cmplt_Gui, 344.0f, 52.0f);
		GuiTextureResizer (star1,106,102);
		GuiTextureResizer (star2,106,102);
		GuiTextureResizer (star3,106,102);

		GuiTextureResizer (lBoard_Lvl_Cmplt_Gui, 92.0f, 92.0f);
		GuiTextureResizer (Achieve_Lvl_Cmplt_Gui, 92.0f, 92.0f);
		GuiTextureResizer (share_Lvl_Cmplt_Gui, 344.0f, 52.0f);
		GuiTextureResizer (share_2_Lvl_Cmplt_Gui, 92.0f, 92.0f);
		GuiTextureResizer (next_Lvl_Cmplt_Gui, 344.0f, 52.0f);
		//GameWin
		GuiTextureResizer (game_Win_Gui, 384.0f, 44.0f);
		GuiTextureResizer (you_Won_Game_Gui, 324.0f, 92.0f);


		//tRESULTS
		congrats_Title_Gui.transform.position = congrats_Title_Gui_Pos;
		level_Complete_Title_Gui.transform.position= level_Complete_Title_Gui_Pos;
		results_Title_Gui.transform.position = results_Title_Gui_Pos;
		board_Lvl_Cmplt_Gui.transform.position = board_Lvl_Cmplt_Gui_Pos;
		your_time_Lvl_Cmplt_Gui.transform.position = your_time_Lvl_Cmplt_Gui_Pos;
		target_time_Lvl_Cmplt_Gui.transform.position = target_time_Lvl_Cmplt_Gui_Pos;
		continue_Lvl_Cmplt_Gui.transform.position = continue_Lvl_Cmplt_Gui_Pos;
		replay_Lvl_Cmplt_Gui.transform.position = replay_Lvl_Cmplt_Gui_Pos;
		home_Lvl_Cmplt_Gui.transform.position = home_Lvl_Cmplt_Gui_Pos;
		moreGames_Lvl_Cmplt_Gui.transform.position = moreGames_Lvl_Cmplt_Gui_Pos;
		star1.transform.position = star1_Pos;
		star2.transform.position = star2_Pos;
		star3.transform.position = star3_Pos;

		lBoard_Lvl_Cmplt_Gui.transform.position = lBoard_Lvl_Cmplt_Gui_Pos;
		Achieve_Lvl_Cmplt_Gui.transform.position = Achieve_Lvl_Cmplt_Gui_Pos;
		share_Lvl_Cmplt_Gui.transform.position = share_Lvl_Cmplt_Gui_Pos;
		share_2_Lvl_Cmplt_Gui.transform.position = share_2_Lvl_Cmplt_Gui_Pos;
		next_Lvl_Cmplt_Gui.transform.position = next_Lvl_Cmplt_Gui_Pos;

			//GameWin
		game_Win_Gui.transform.position = game_Win_Gui_Pos;
		you_Won_Game_Gui.transform.position = you_Won_Game_Gui_Pos;
	}

	/// <summary>
	/// Slides the title, board, share and next widgets on-screen one after another, 0.1 s apart.
	/// The board moves along y rather than x. easeOutBack overshoots slightly and then settles.
	/// </summary>
	public void TweenLevelComplete()
	{
		iTween.MoveTo(congrats_Title_Gui.gameObject, iTween.Hash("x", 0.1f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(level_Complete_Title_Gui.gameObject, iTween.Hash("x", 0.31f, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(board_Lvl_Cmplt_Gui.gameObject, iTween.Hash("y", 0.25f, "time", 1, "delay", 0.2f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(share_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.0f, "time", 1, "delay", 0.3f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(next_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.73f, "time", 1, "delay", 0.4f, "easetype", iTween.EaseType.easeOutBack));
	}

	/// <summary>
	/// Sends the level-complete widgets back to their stored off-screen x with easeInBack, all at
	/// once. It does not move the board.
	/// </summary>
	private void DeTweenLevelComplete()
	{
		iTween.MoveTo(congrats_Title_Gui.gameObject, iTween.Hash("x", this.congrats_Title_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(level_Complete_Title_Gui.gameObject, iTween.Hash("x", this.level_Complete_Title_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(share_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.share_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(next_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.next_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
	}
	/// <summary>
	/// Schedules the score text for 1.2 s from now, just after these 1 s slides finish, so the
	/// numbers appear once the board is in place. Because the start y values differ, widgets that
	/// share an x target still line up in columns.
	/// </summary>
	void TweenResults()
	{
		Invoke ("OnGuiText", 1.2f);
		iTween.MoveTo(results_Title_Gui.gameObject, iTween.Hash("x", 0.03f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(board_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.1f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(your_time_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.23f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(target_time_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.2f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(continue_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.75f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(replay_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.75f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(moreGames_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.75f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(home_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.75f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(share_2_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.35f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(Achieve_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.22f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(lBoard_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.1f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));

		iTween.MoveTo(star1.gameObject, iTween.Hash("x", 0.2f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(star2.gameObject, iTween.Hash("x", 0.29f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(star3.gameObject, iTween.Hash("x", 0.38f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
	}

	/// <summary>
	/// Mirror of TweenResults: sends every results widget back to the x it was given in
	/// LevelCompleteSetting.
	/// </summary>
	private void DeTweenResults()
	{

		iTween.MoveTo(results_Title_Gui.gameObject, iTween.Hash("x", this.results_Title_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(board_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.board_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(your_time_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.your_time_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(target_time_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.target_time_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(continue_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.continue_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(replay_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.replay_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(moreGames_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.moreGames_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(home_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.home_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(share_2_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.share_2_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(Achieve_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.Achieve_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(lBoard_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.lBoard_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));

		iTween.MoveTo(star1.gameObject, iTween.Hash("x", this.star1_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(star2.gameObject, iTween.Hash("x", this.star2_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(star3.gameObject, iTween.Hash("x", this.star3_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
	}
	
	/// <summary>
	/// Same layout as TweenResults, except that game_Win_Gui takes the place of the results title
	/// and the continue button is never brought on-screen. While it stays at x 1.5, its screen rect
	/// lies off the screen and a click cannot land on it.
	/// </summary>
	void TweenGameWinResults()
	{
		Invoke ("OnGuiText", 1.2f);
		iTween.MoveTo(game_Win_Gui.gameObject, iTween.Hash("x", 0.03f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(board_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.1f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(your_time_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.23f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(target_time_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.2f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(replay_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.75f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(moreGames_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.75f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(home_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.75f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(share_2_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.35f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(Achieve_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.22f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(lBoard_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.1f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		
		iTween.MoveTo(star1.gameObject, iTween.Hash("x", 0.2f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(star2.gameObject, iTween.Hash("x", 0.29f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(star3.gameObject, iTween.Hash("x", 0.38f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
	}

	/// <summary>
	/// Game-win version of TweenLevelComplete, using you_Won_Game_Gui in place of the
	/// level-complete title, with the same staggered delays.
	/// </summary>
	public void TweenGameWin()
	{
		iTween.MoveTo(congrats_Title_Gui.gameObject, iTween.Hash("x", 0.1f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(you_Won_Game_Gui.gameObject, iTween.Hash("x", 0.38f, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(board_Lvl_Cmplt_Gui.gameObject, iTween.Hash("y", 0.25f, "time", 1, "delay", 0.2f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(share_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.0f, "time", 1, "delay", 0.3f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(next_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", 0.73f, "time", 1, "delay", 0.4f, "easetype", iTween.EaseType.easeOutBack));
	}
	private void DeTweenGameWin()
	{
		iTween.MoveTo(congrats_Title_Gui.gameObject, iTween.Hash("x", this.congrats_Title_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(you_Won_Game_Gui.gameObject, iTween.Hash("x", this.you_Won_Game_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(share_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.share_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(next_Lvl_Cmplt_Gui.gameObject, iTween.Hash("x", this.next_Lvl_Cmplt_Gui_Pos.x, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
	}

	/// <summary>
	/// Builds mm:ss from the whole seconds of timer. For example, 125.7 becomes 125, and 125 / 60 =
	/// 2 and 125 % 60 = 5, giving "02:05".
	/// </summary>
	void Timer()
	{
		totalTime = string.Format("{0:00}:{1:00}", (int)timer / 60, (int)timer % 60);
		// The score comes from JControlledCar.timeseconds, not from timer. The absolute value
		// makes a negative count score the same as a positive one: -12.5 and 12.5 both give 1250.
		totalSecs = System.Math.Abs (JControlledCar.timeseconds);
		Score = totalSecs * 100;
		remainingTime=totalSecs.ToString();
		print ("Score :" + Score);
		// Uses >=, so a score equal to the best is written again. The cast to int drops the
		// fraction, so 1250.9 is saved as 1250.
		if (Score >= BestScore) 
		{
			BestScore = (int)Score;	
			PlayerPrefs.SetInt("BestScore", BestScore);
			PlayerPrefs.SetInt(gameEnum.Score,(int)Score);
		}
	}

	/// <summary>
	/// Writes the values already computed by Timer into the two text widgets. It runs through
	/// Invoke, after the slide-in animations finish.
	/// </summary>
	void OnGuiText()
	{
		remTime_Gui.text = "" + Score;
		totalTime_Gui.text = "" + totalTime;
	}

	void ButtonAction()
	{
		// Each check needs the pointer inside the widget's current screen rect in the same frame
		// that mouse button 0 goes down. GetMouseButtonDown is true only in that one frame, so
		// holding the button does not repeat the action. The checks are separate ifs, so
		// overlapping rects could fire more than one action in a click.
		if (share_2_Lvl_Cmplt_Gui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0))
		{
			LevelCompleteSound.myscript.Button_Sound.audio.Play();
			Debug.Log("Share Button In Level Complete Clicked");
		}
		// Sends both title sets out, even though only one of them was shown. After the 1 s exit,
		// TweenResults starts at 1.2 s and brings in the results panel, including the continue
		// button.
		if (next_Lvl_Cmplt_Gui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) 
		{
			DeTweenLevelComplete ();
			DeTweenGameWin();
			Invoke ("TweenResults", 1.2f);
			// TweenResults already schedules OnGuiText 1.2 s after it starts, so this earlier 1.8
			// s call fills in the same text before that one repeats it.
			Invoke ("OnGuiText", 1.8f);
		}
		
		// Sets static flags before changing scenes, because this object is destroyed by the load
		// and the next scene can only read what is static or saved.
		if (continue_Lvl_Cmplt_Gui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0))
		{
			LevelCompleteSound.myscript.Button_Sound.audio.Play();
			nextLevel=true;
			JControlledCar.levelcompletes=true;
			MenuManager.level=0;
			print(PlayerPrefs.GetInt(MenuManager.levelsUnlocked));
			Application.LoadLevel ("MenuManager");
		
		}
		if (replay_Lvl_Cmplt_Gui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) 
		{
			LevelCompleteSound.myscript.Button_Sound.audio.Play();
			// Resets time scale to normal speed before reloading, so a scaled or paused time value
			// does not carry into the replayed level.
			Time.timeScale = 1.0f;
			JControlledCar.levelcompletes=false;
			// The loading scene reads this static name. For example, currentlevel 3 gives
			// "Level3".
			Loading1.levelName="Level" + JControlledCar.currentlevel;
			Application.LoadLevel("Loading1");
		}
		// Goes straight to the menu scene without a loading scene, and clears the level-complete
		// flag.
		if (home_Lvl_Cmplt_Gui.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0))
		{
			LevelCompleteSound.myscript.Button_Sound.audio.Play();
			Application.LoadLevel("MenuManager");
			JControlledCar.levelcompletes=false;
		}
		if (moreGames_Lvl_Cmplt_Gui.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0))
		{
			LevelCompleteSound.myscript.Button_Sound.audio.Play();
			// Opens a store search page in the system browser.
			Application.OpenURL("https://play.google.com/store/search?q=pub:Example Studio");
			print("more games in results");
		}

		// The leaderboard and achievement buttons only play the click sound and print a message.
		if(lBoard_Lvl_Cmplt_Gui.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0))
		{
			LevelCompleteSound.myscript.Button_Sound.audio.Play();
			print("Leader Board in results");
		}
		
		if(Achieve_Lvl_Cmplt_Gui.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0))
		{
			LevelCompleteSound.myscript.Button_Sound.audio.Play();
			print("Achievement in results");
		}


	
	}


	/// <summary>
	/// Sets the texture's pixel size as a share of the reference resolution, leaving the inset at
	/// offset (0,0). For example, a 344 by 52 button on a 1920 by 1080 screen becomes 1920 × 344 /
	/// 1280 = 516 pixels wide and 1080 × 52 / 800 = 70.2 high.
	/// </summary>
	private void GuiTextureResizer(GUITexture resizedTexture,float textureWidth,float textureHeight)
	{
		resizedTexture.pixelInset = new Rect( 0.0f, 0.0f, Screen.width * (textureWidth / buildTextureWidth), Screen.height * (textureHeight / buildTextureHeight));
	}
}
