/*
 * Plays the game through Program.Run commands, as a player would, and checks the scenes loaded,
 * the saved prefs, the objects' texts and positions, and the console output. The constructor sends
 * all console output into a StringWriter and resets the shared static state before Program.Start
 * loads the menu. Scenes reads and then clears the "scene" lines that Build prints, and Opens
 * wraps one click so the scenes that it loads can be compared. Click aims at a texture's centre in
 * bottom-up coordinates, while Press converts a GUI button's top-down rect first.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays through the example program's scenes and commands, as a player would.
public class GameTests {
	/// <summary>
	/// Collects every console line since the last Scenes call, which clears it, so a later
	/// Assert.Contains sees only newer lines.
	/// </summary>
	StringWriter output = new StringWriter();
	/// <summary>
	/// mgames is expected to open this text with "s" added; moreGames only needs it as a prefix.
	/// </summary>
	const string storePage = "open https://play.google.com/store/search?q=pub:Example Studio";

	public GameTests () {
		Console.SetOut(output);
		// Prefs are cleared before Program.Start so the menu loads with no saved progress.
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		mute.mute1 = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		JControlledCar.levelcompletes = JControlledCar.gameWin = JControlledCar.levelfail = JControlledCar.started = JControlledCar.carhit = false;
		Program.Start();
	}

	static void Run (params string[] lines) {
		foreach (string line in lines) Program.Run(line);
	}

	static void Click (string name) {
		Rect r = GameObject.Find(name).guiTexture.GetScreenRect();
		// The centre of an Art rect is 128,32 past its corner: the sound icon at 576,360 is
		// clicked at 704,392.
		ClickAt(r.x + r.width / 2, r.y + r.height / 2);
	}

	static void ClickAt (float x, float y) {
		Program.Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", x, y));
	}

	static void Press (string button) {
		Rect r = GUI.drawn.Find(b => b.Key == button).Value;
		// GUI rects count y from the top, so a button at y 100 and 50 high on an 800-high screen
		// is clicked at y 675.
		ClickAt(r.x + r.width / 2, Screen.height - r.y - r.height / 2);
	}

	static float X (string name) { return GameObject.Find(name).transform.position.x; }

	// The scenes loaded since the last call, separated by spaces.
	string Scenes () {
		string scenes = "";
		foreach (string line in output.ToString().Split('\n'))
			if (line.StartsWith("scene ")) scenes += line.Substring(6) + " ";
		output.GetStringBuilder().Clear();
		return scenes.Trim();
	}

	// The scenes that one click loads, with the frames that the loads take.
	string Opens (Action click) {
		// Output from before the click is thrown away.
		Scenes();
		click();
		// Six frames, enough for a load to queue another scene, as with Loading and then the
		// level.
		Run("wait 0.1");
		return Scenes();
	}

	[Fact]
	public void MainMenuButtonsOpenTheirScenes () {
		foreach (string[] button in new string[][] { new string[] { "menustart", "levelselectionpage" }, new string[] { "SettingsBtn", "settingsnew" }, new string[] { "storebtn", "Store" } }) {
			// 162 frames pass before each click.
			Run("scene MenuManager", "wait 2.7");
			Assert.Equal("Loading " + button[1], Opens(() => Click(button[0])));
		}
		Run("scene MenuManager", "wait 2.7");
		Click("mgames");
		Assert.Contains(storePage + "s", output.ToString());
	}

	[Fact]
	public void LevelSelectOpensTheUnlockedLevels () {
		Run("scene levelselectionpage");
		Assert.Equal("", Opens(() => Press("LEVEL 2")));
		Assert.Equal("LEVEL1", Opens(() => Press("LEVEL 1")));

		// Finishing one level unlocks LEVEL 2 but not LEVEL 3.
		Run("finish 60 -3", "scene levelselectionpage");
		Assert.Equal("", Opens(() => Press("LEVEL 3")));
		Assert.Equal("LEVEL2", Opens(() => Press("LEVEL 2")));
	}

	[Fact]
	public void ResultsSaveProgressAndShowScoreAndTime () {
		Run("scene LEVEL3", "finish 125.7 -12.5", "wait 1.2");
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(1250, PlayerPrefs.GetInt("BestScore"));
		Assert.Equal(1250, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck2UnLocked));
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.Truck3UnLocked));
		Assert.Equal("1250", GameObject.Find("remTime_Gui").guiText.text);
		// 125.7 seconds shows as 02:05.
		Assert.Equal("02:05", GameObject.Find("totalTime_Gui").guiText.text);
		Assert.Equal(0.03f, X("results_Title_Gui"));
		Assert.Equal(0.75f, X("continue_Lvl_Cmplt_Gui"));
		Assert.Equal(0.38f, X("star3"));

		// On a phone the ad is asked for a second after the results open.
		Application.platform = RuntimePlatform.Android;
		// A later run on level 1 with a lower result leaves the best score and the unlocked level
		// as they were.
		Run("scene LEVEL1", "finish 60 -3", "wait 1.2");
		Assert.Contains("Ad_LvlCmplt_RunAction is Calling In Mobile", output.ToString());
		Assert.Equal(1250, PlayerPrefs.GetInt("BestScore"));
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void ResultsButtonsLeaveOrSlideThePanels () {
		Run("scene LEVEL3", "finish 125.7 -12.5", "wait 1.2");
		// Replay is expected to put the time scale back to 1.
		Time.timeScale = 0.5f;
		Assert.Equal("Loading1 Level3", Opens(() => Click("replay_Lvl_Cmplt_Gui")));
		Assert.Equal(1, Time.timeScale);

		foreach (string button in new string[] { "home_Lvl_Cmplt_Gui", "continue_Lvl_Cmplt_Gui" }) {
			// No scene is reloaded here, so currentlevel stays 3 from LEVEL3.
			Run("finish 125.7 -12.5", "wait 1.2");
			Assert.Equal("MenuManager", Opens(() => Click(button)));
		}

		Run("scene LEVEL3", "finish 125.7 -12.5", "wait 1.2");
		Assert.False(LevelCompleteSound.myscript.Button_Sound.audio.isPlaying);
		Click("share_2_Lvl_Cmplt_Gui");
		Assert.True(LevelCompleteSound.myscript.Button_Sound.audio.isPlaying);
		Click("moreGames_Lvl_Cmplt_Gui");
		Assert.Contains(storePage, output.ToString());

		// After a game win the results stay out until Next brings them in.
		Run("win 125.7 -12.5", "wait 1.2");
		LevelComplete_New.myscript.TweenLevelComplete();
		Run("wait 1.5");
		Assert.Equal(0.73f, X("next_Lvl_Cmplt_Gui"));
		Assert.Equal(1.5f, X("results_Title_Gui"));
		Click("next_Lvl_Cmplt_Gui");
		Run("wait 2.2");
		Assert.Equal(1.5f, X("next_Lvl_Cmplt_Gui"));
		Assert.Equal(0.03f, X("results_Title_Gui"));
	}

	[Fact]
	public void LevelFailedButtonsLeaveTheScreen () {
		Run("scene LEVEL2", "crash");
		// Loading levelfail has already cleared carhit by the time crash returns.
		Assert.False(JControlledCar.carhit);
		Run("wait 2");
		Assert.Equal("MenuManager", Opens(() => Click("home")));

		Run("crash", "wait 2");
		Click("mgames");
		Assert.Contains(storePage + "s", output.ToString());

		Run("scene LEVEL2", "crash", "wait 2");
		Assert.Equal("Loading1 level2", Opens(() => Click("replay")));
	}

	[Fact]
	public void SoundIconTogglesMute () {
		Run("scene settingsnew");
		Click("sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("mute", GameObject.Find("sound").guiTexture.texture.name);
		Click("sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("unmute", GameObject.Find("sound").guiTexture.texture.name);
	}

	[Fact]
	public void ArrowKeysPressThePedalsForOneFrame () {
		Run("scene LEVEL1", "go", "key up");
		Assert.True(multitouch.accelG);
		Assert.False(multitouch.deAccelG);
		Run("wait 0.02");
		Assert.False(multitouch.accelG);
		Run("key down");
		Assert.True(multitouch.deAccelG);
		Assert.False(multitouch.accelG);
	}

	[Fact]
	public void TouchPedalsWorkOnlyWhileTheRaceRuns () {
		// The example puts Gbrake at 64,80 (80 wide) and GDrivee at 1088,80 (85 wide).
		Run("scene LEVEL1", "touch 100 150");
		Assert.False(multitouch.accelG || multitouch.deAccelG);
		Run("go", "touch 100 150");
		Assert.True(multitouch.deAccelG);
		Assert.False(multitouch.accelG);
		Run("touch 1120 120");
		Assert.True(multitouch.accelG);
		Assert.False(multitouch.deAccelG);
		Run("wait 0.02");
		Assert.False(multitouch.accelG || multitouch.deAccelG);
		JControlledCar.levelfail = true;
		Run("touch 100 150", "touch 1120 120");
		// Find skips inactive objects, so the panel is expected to be deactivated once levelfail
		// is set.
		Assert.Null(GameObject.Find("NewPlayareabtns"));
		Assert.False(multitouch.accelG || multitouch.deAccelG);
	}

	[Fact]
	public void GuiControlKeepsTheTextureAspectOnAnyScreen () {
		Screen.width = 1920;
		// xval is 256/128 = 2, xdashval is 256*480/1280 = 96, ydashval is 480/96 = 5 and zval is
		// 2*5 = 10, so 1920/5 = 384 and 1920/10 = 192, still 2:1.
		guiControl.buttoncalculations(256, 128, 1280, 480);
		Assert.Equal(384, Screen.width / guiControl.ydashval);
		Assert.Equal(192, Screen.width / guiControl.zval);
	}
}
