/*
 * Plays the game end to end through the Game helpers. Each test starts or restarts the program
 * with chosen saved preferences, types commands such as wait, click, shoot, zoom and drag, then
 * checks the printed lines, the saved preferences file and the live scene objects. Most tests
 * first wait four seconds, which takes the splash over into the menu scene. Some tests set fields
 * of game scripts directly, or through reflection, to reach a state that commands alone would take
 * long to reach.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// One test a job of JOBS.md, played from the program's commands.
public class JobTests
{
	[Fact]
	public void SplashFillsTheLoadingSpriteThenLoadsTheMenu ()
	{
		Game.Start ();
		Game.Do ("wait 1");
		Assert.Equal (0, Application.loadedLevel);
		// One second in, the loading sprite is 0.3 full, compared to three decimal places, and
		// scene 0 is still loaded. Three more seconds take the splash past its end, so scene 1,
		// the menu, is loaded.
		Assert.Equal (0.3, Game.Get<UISprite> ("loadingSP").fillAmount, 3);
		Assert.Contains ("[scene] 1", Game.Do ("wait 3"));
	}

	[Fact]
	public void MenuButtonsOpenAndCloseTheirPanels ()
	{
		Game.Start ();
		Game.Do ("wait 4", "click btnPlay");
		Assert.True (Game.Shown ("LevelchaptersPanel") && Game.Shown ("chapterTitlePanel") && !Game.Shown ("MainMenuPanel"));
		Game.Do ("click btnBack");
		Assert.True (Game.Shown ("MainMenuPanel") && !Game.Shown ("LevelchaptersPanel") && !Game.Shown ("chapterTitlePanel"));
		string exit = Game.Do ("click btnExit");
		Assert.Contains ("[ad] AdMobInterstitial", exit);
		// SendMessage prints "no receiver" when no MonoBehaviour on the object handles the
		// message, so this checks that every message the exit button sends reaches a handler.
		Assert.DoesNotContain ("no receiver", exit);
		Assert.True (Game.Shown ("playMorePanel") && !Game.Shown ("MainMenuPanel"));
		Game.Do ("click btnCrossPlayMore");
		Assert.True (Game.Shown ("MainMenuPanel") && !Game.Shown ("playMorePanel"));

		// Nothing in the code opens these two panels, so the test does.
		MenuHandler menu = Game.Get<MenuHandler> ("MenuHandler");
		menu.ExitDialogPanel.SetActive (true);
		// A 0.02 s wait lets one frame pass after the panel is activated and before its button is
		// clicked.
		Game.Do ("wait 0.02", "click btnNo");
		Assert.False (Game.Shown ("ExitDialogPanel"));
		menu.MissionObjectivePanel.SetActive (true);
		menu.mission3Label.SetActive (true);
		Game.Do ("wait 0.02", "click btnCross");
		Assert.True (!Game.Shown ("MissionObjectivePanel") && !Game.Shown ("mission3Label") && Game.Shown ("LevelchaptersPanel"));

		Game.Do ("click btnExit");
		// The click is expected to return false, and the quit line that Application.Quit prints
		// must be the last thing printed.
		Assert.False (Program.Run ("click btnExitActual"));
		Assert.EndsWith ("[quit]\n", Game.Printed);
	}

	[Fact]
	public void SoundSettingMutesAndIsRestoredAfterARestart ()
	{
		Game.Start ();
		Game.Do ("wait 4", "click btnSoundOn");
		// Clicking the on button while it is shown mutes the sound: the volume drops to 0, and the
		// setting is saved as False.
		Assert.Equal (0, AudioListener.volume);
		Assert.Contains ("SoundValue=False", Game.Saved ());
		Assert.True (Game.Shown ("btnSoundOFF") && !Game.Shown ("btnSoundOn"));

		// Restart, unlike Start, leaves the preferences file as it is, so the new start reads the
		// saved SoundValue=False.
		Game.Restart ();
		Game.Do ("wait 4");
		Assert.Equal (0, AudioListener.volume);
		Assert.True (Game.Shown ("btnSoundOFF") && !Game.Shown ("btnSoundOn"));
		Game.Do ("click btnSoundOFF");
		Assert.Equal (1, AudioListener.volume);
		Assert.Contains ("SoundValue=True", Game.Saved ());
		Assert.True (Game.Shown ("btnSoundOn") && !Game.Shown ("btnSoundOFF"));
	}

	[Fact]
	public void LinksLogAnEventAndOpenTheirStoreAddress ()
	{
		Game.Start ();
		Game.Do ("wait 4");
		string store = "[url] https://play.google.com/store/apps/";
		// Each row holds a button to click, the name its analytics event logs, and the store path
		// its address ends with. The btnExit row only opens the exit panel so that the two exit
		// links can be clicked; it has nothing to check.
		foreach (string[] link in new[] {
			new[] { "btnRate", "RateButton", "details?id=com.briravel.deer.hunter" },
			new[] { "btnMore", "MoreButton", "developer?id=free+animal+hunting+games+2015+-+BriraVel" },
			new[] { "btnWolf_Menu", "btnWolf_Menu", "details?id=com.briravel.wolf.hunter" },
			new[] { "btnRabbit_Menu", "btnRabbit_Menu", "details?id=com.briravel.rabbit.hunter" },
			new[] { "btnExit", "", "" },
			new[] { "btnWolf_Exit", "btnWolf_Exit", "details?id=com.briravel.wolf.hunter" },
			new[] { "btnRabbit_Exit", "btnRabbit_Exit", "details?id=com.briravel.rabbit.hunter" } }) {
			string printed = Game.Do ("click " + link [0]);
			if (link [1] != "")
				Assert.Contains ("[analytics] MyScene Clicked " + link [1] + " 1\n" + store + link [2] + "\n", printed);
		}
	}

	[Fact]
	public void ArrowsPageTheChaptersFromZeroToThree ()
	{
		Game.Start ();
		Game.Do ("wait 4", "click btnPlay");
		Assert.Equal (0, MenuButtonClicks.noOfArrowsClick);
		// On page 0 the left arrow is hidden. After three right clicks the animations anim_p1,
		// anim_p2 and anim_p3 play in that order, and on page 3 only the left arrow is shown.
		Assert.False (Game.Shown ("btnLeftArrow"));
		Assert.Matches ("(?s)anim_p1.*anim_p2.*anim_p3", Game.Do ("click btnRightArrow", "click btnRightArrow", "click btnRightArrow"));
		Assert.Equal (3, MenuButtonClicks.noOfArrowsClick);
		Assert.True (Game.Shown ("btnLeftArrow") && !Game.Shown ("btnRightArrow"));

		// Going left from page 3 plays anim_left3; two more clicks play anim_left2 and then
		// anim_left1 and bring the page back to 0.
		Assert.Contains ("[anim] LevelchaptersPanel anim_left3", Game.Do ("click btnLeftArrow"));
		Assert.True (Game.Shown ("btnRightArrow"));
		Assert.Matches ("(?s)anim_left2.*anim_left1", Game.Do ("click btnLeftArrow", "click btnLeftArrow"));
		Assert.Equal (0, MenuButtonClicks.noOfArrowsClick);
		Assert.False (Game.Shown ("btnLeftArrow"));

		// A reloaded menu starts on page 0 again.
		Game.Do ("click btnRightArrow", "click btnQuit", "wait 0.1");
		// noOfArrowsClick is static, so the 0 here comes from the menu's reload itself and not
		// from a new instance of the script.
		Assert.Equal (0, MenuButtonClicks.noOfArrowsClick);
	}

	[Theory]
	[InlineData (2, 2)]
	[InlineData (4, 3)]
	[InlineData (7, 4)]
	public void ChosenLevelShowsItsMissionAndGoHuntLoadsItsScene (int level, int scene)
	{
		Game.Start ("Level" + level + "Lock=False");
		Game.Do ("wait 4", "click btnPlay", "click " + level);
		Assert.True (Game.Shown ("mission" + level + "Label") && Game.Shown ("loadingSp"));
		Assert.Contains ("CurrentDeerLevel=" + level, Game.Saved ());

		// btnQuit reloads the menu before the level loads; the choice stays for btnGoHunt.
		Assert.Contains ("[scene] 1", Game.Do ("click btnQuit", "wait 2"));
		Game.Get<MenuHandler> ("MenuHandler").MissionObjectivePanel.SetActive (true);
		Game.Do ("wait 0.02", "click btnGoHunt", "wait 1.9");
		// At 1.9 s after btnGoHunt, the menu (scene 1) is still loaded. By 2.1 s the level's own
		// scene has replaced it.
		Assert.Equal (1, Application.loadedLevel);
		Game.Do ("wait 0.2");
		Assert.Equal (scene, Application.loadedLevel);
	}

	[Fact]
	public void SavedUnlocksHideTheirLocks ()
	{
		Game.Start ("Level3Lock=False", "Level10Lock=False", "Level4Lock=True");
		Game.Do ("wait 4", "click btnPlay");
		// Levels 3 and 10 are saved as unlocked, so their locks are hidden. Level 4 is saved as
		// True and level 2 has no entry at all, so both stay locked.
		Assert.False (Game.Shown ("level3Lock") || Game.Shown ("level10Lock"));
		Assert.True (Game.Shown ("level2Lock") && Game.Shown ("level4Lock"));
	}

	// Each level: its scene, target, time (shown as mm:ss) and deer at distinct points.
	[Theory]
	[InlineData (1, 2, 2, "00:59", 4, "WalkPos")]
	[InlineData (2, 2, 4, "01:09", 6, "WalkPos")]
	[InlineData (3, 2, 8, "01:19", 10, "WalkPos")]
	[InlineData (4, 3, 3, "00:39", 4, "CreationP")]
	[InlineData (5, 3, 3, "00:29", 4, "CreationP")]
	[InlineData (6, 3, 4, "00:39", 4, "CreationP")]
	[InlineData (7, 4, 3, "00:44", 4, "CreationP")]
	[InlineData (8, 4, 3, "00:39", 4, "CreationP")]
	[InlineData (9, 4, 4, "00:34", 5, "CreationP")]
	[InlineData (10, 4, 5, "00:19", 5, "CreationP")]
	public void LevelStartSetsTheTargetTimeAndDeerOfTheChosenLevel (int level, int scene, int kills, string time, int deer, string points)
	{
		// Game.Level returns what was printed from the splash into the level, and that output
		// includes the level's entry event.
		Assert.Contains ("[analytics] MyScene Entered Level-" + level + " 1", Game.Level (level));
		Assert.Equal (scene, Application.loadedLevel);
		Assert.Equal (kills, Game.Get<Score> ("LevelHandler").NoOfDeerNeedToKill);
		Assert.Equal (time, Game.Get<UILabel> ("timeLabel").text);
		// The spots are the positions of the objects tagged for this level's spawn points. The
		// spawned deer are the clones that carry a Status component.
		Vector3[] spots = GameObject.FindGameObjectsWithTag (points).Select (p => p.transform.position).ToArray ();
		Vector3[] spawned = Engine.Objects.Where (o => o.name.EndsWith ("(Clone)") && o.GetComponent<Status> ()).Select (o => o.transform.position).ToArray ();
		Assert.Equal (deer, spawned.Length);
		// Each deer's nearest spot is found. For level 1, four deer must give four distinct
		// nearest spots, so no two deer share a spawn point.
		Assert.Equal (deer, spawned.Select (d => spots.OrderBy (s => Vector3.Distance (s, d)).First ()).Distinct ().Count ());
		// Every deer must also lie within 2 units of some spot.
		Assert.All (spawned, d => Assert.Contains (spots, s => Vector3.Distance (s, d) < 2));
	}

	[Fact]
	public void TimeRunsOutAndHalfASecondLaterTheLevelFails ()
	{
		Game.Level (10);
		Game.Do ("wait 15");
		// Level 10 shows 00:19 at the start, so 15 more seconds leave 00:04 on the timer.
		Assert.Equal ("00:04", Game.Get<UILabel> ("timeLabel").text);
		// 4.85 s more carries the timer past zero, and "Game Over" is printed. The failed panel
		// and its ad appear only within the next half second.
		Assert.Contains ("Game Over", Game.Do ("wait 4.85"));
		Assert.True (Game.Get<Score> ("LevelHandler").isGameOver);
		Assert.False (Game.Shown ("FailedPanel"));
		Assert.Contains ("[ad] ", Game.Do ("wait 0.5"));
		Assert.True (Game.Shown ("FailedPanel") && !Game.Shown ("M24_Gun") && !Game.Shown ("HudPanel"));
	}

	[Fact]
	public void KillsCountAndReachingTheTargetUnlocksTheNextLevelThenWins ()
	{
		Game.Level (1);
		Score score = Game.Get<Score> ("LevelHandler");
		// Two shots kill; a third, at the dead deer, changes nothing.
		string[] shots = Game.Do ("shoot myDeer(Clone)", "shoot myDeer(Clone)", "shoot myDeer(Clone)", "wait 0.6").Split ('\n');
		// Assert.Single with a value counts the lines equal to it, so the hit and death animations
		// each play exactly once across the three shots.
		Assert.Single (shots, "[anim] myDeer(Clone) getHit");
		Assert.Single (shots, "[anim] myDeer(Clone) death");
		Assert.Contains ("[audio] deathSound", shots);
		Assert.Equal ("1", score.DeersKilledLabel.text);

		// A second kill meets level 1's target of 2, which saves level 2 as unlocked before any
		// result panel is shown.
		Game.Do ("shoot WalkDeer(Clone)", "shoot WalkDeer(Clone)", "wait 0.3");
		Assert.Equal ("2", score.DeersKilledLabel.text);
		Assert.Contains ("Level2Lock=False", Game.Saved ());
		Assert.False (Game.Shown ("MissionCompletePanel"));
		Assert.Contains ("[ad] ", Game.Do ("wait 3"));
		Assert.True (Game.Shown ("MissionCompletePanel") && !Game.Shown ("M24_Gun") && !Game.Shown ("HudPanel"));
		// Of the four deer spawned in level 1, only two are still among the engine's objects.
		Assert.Equal (2, Game.All ("myDeer(Clone)").Length + Game.All ("WalkDeer(Clone)").Length);

		Game.Restart ();
		Game.Do ("wait 4", "click btnPlay");
		// After the restart, the menu reads the saved unlock, so level 2's lock is hidden.
		Assert.False (Game.Shown ("level2Lock"));
	}

	[Fact]
	public void LastDeerHitSendsTheBulletCameraInSlowMotion ()
	{
		Game.Level (4);
		// Two of the three deer are down, so the next deer hit is the last one needed.
		Game.Get<Score> ("LevelHandler").totalNoOfDeersKilled = 2;
		Game.Do ("shoot myDeer(Clone)");
		// The hit hides the gun view and the HUD at once. On the next frame, time runs at half
		// speed, and 0.2 s later it is back to normal.
		Assert.False (Game.Shown ("gunView") || Game.Shown ("HudPanel"));
		Game.Do ("wait 0.02");
		Assert.Equal (0.5f, Time.timeScale);
		Game.Do ("wait 0.2");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Game.Shown ("Blood(Clone)"));
		// The FPS camera's depth is expected to be 1 once the slow motion is over.
		Assert.Equal (1, Game.Get<Camera> ("FPSCamera").depth);
		// This scene's bullet camera has wasZooming set.
		Assert.True (Game.Get<Gun> ("M24_Gun").Zooming);
		// Past the bullet camera's life, its arrival has happened once.
		Game.Do ("wait 1.2");
		Assert.True (Game.Get<Gun> ("M24_Gun").Zooming);
		// Only one blood effect exists, so the arrival that spawns it happened just once.
		Assert.Single (Game.All ("Blood(Clone)"));

		Game.Do ("shoot myDeer(Clone)");
		// A shot after the bullet camera has gone brings the gun view back.
		Assert.True (Game.Shown ("gunView"));
	}

	[Fact]
	public void WalkersWanderThenAShotSendsTheDeerRunning ()
	{
		Game.Level (1);
		NavMeshAgent walker = Game.Get<NavMeshAgent> ("WalkDeer(Clone)");
		// The walker's destination is sampled once a second for 30 s, and it must take more than
		// one value, so the deer keeps choosing new targets.
		Assert.True (Enumerable.Range (0, 30).Select (i => { Game.Do ("wait 1"); return walker.destination; }).Distinct ().Count () > 1);
		Assert.Equal (4, Engine.Objects.Count (o => o.GetComponent<StagIdleAi> () || o.GetComponent<StagWalk> ()));

		Game.Do ("shoot myDeer(Clone)", "wait 1.5");
		// 1.5 s after one shot, every one of the four deer has its run script enabled and its idle
		// or walk script disabled.
		Assert.Equal (4, Engine.Objects.Count (o => o.GetComponent<StagRunAi> () && o.GetComponent<StagRunAi> ().enabled));
		Assert.DoesNotContain (Engine.Objects, o => o.GetComponent<StagIdleAi> () && o.GetComponent<StagIdleAi> ().enabled
			|| o.GetComponent<StagWalk> () && o.GetComponent<StagWalk> ().enabled);
	}

	[Fact]
	public void ShowAdsTriesVideoEveryFourthCallThenInterstitialsThenAdMob ()
	{
		// The level's start fetched and cached every ad but Heyzap's interstitial; as on a first
		// start, no ad has been shown yet.
		Game.Level (1);
		// AdsShownCount is a private static long, so it is reset through reflection; the value
		// must be 0L to match the field's type.
		typeof(MultiAds).GetField ("AdsShownCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, 0L);
		if (HZInterstitialAd.isAvailable ("default"))
			HZInterstitialAd.show ("default");
		int from = Game.Printed.Length;
		for (int i = 0; i < 13; i++)
			MultiAds.ShowAds ();
		string[] printed = Game.Printed.Substring (from).Split ('\n');
		string[] interstitials = { "[ad] ChartboostInterstitial Game Screen", "[ad] HZInterstitialAd default", "[ad] AdMobInterstitial" };
		// Calls 1, 5, 9 and 13 each give a video ad in turn: video, incentivized, video, rewarded.
		// Each call in between gives the next of the three interstitials, in a fixed order.
		Assert.Equal (new[] { "[ad] HZVideoAd default" }.Concat (interstitials).Concat (new[] { "[ad] HZIncentivizedAd default" }).Concat (interstitials)
			.Concat (new[] { "[ad] HZVideoAd default" }).Concat (interstitials).Concat (new[] { "[ad] ChartboostRewardedVideo Game Screen" }),
			printed.Where (l => l.StartsWith ("[ad] ")));
		// Each of the 13 calls logs one Shown event, whatever ad it shows.
		Assert.Equal (13, printed.Count (l => l.StartsWith ("[analytics] MyScene Shown ")));
		Assert.DoesNotContain (printed, l => l.Contains ("no receiver"));
	}

	[Fact]
	public void MenuDeerWandersAndTheCameraDriftsTurnsAndMoves ()
	{
		Game.Start ();
		Game.Do ("wait 4");
		NavMeshAgent deer = Game.Get<NavMeshAgent> ("MenuDeer");
		Vector3[] walkPos = GameObject.FindGameObjectsWithTag ("WalkPos").Select (p => p.transform.position).ToArray ();
		Vector3[] visited = Enumerable.Range (0, 20).Select (i => { Game.Do ("wait 1"); return deer.destination; }).Distinct ().ToArray ();
		Assert.True (visited.Length > 1);
		// Every destination visited over 20 s must be one of the WalkPos points.
		Assert.All (visited, v => Assert.Contains (v, walkPos));

		Transform eye = GameObject.Find ("Main Camera").transform;
		float x = eye.position.x;
		Game.Do ("wait 1");
		// Left alone for one second, the menu camera drifts 1.2 units toward negative x, compared
		// to two decimal places.
		Assert.Equal (x - 1.2f, eye.position.x, 2);
		Vector3 facing = eye.forward;
		// A drag with button 0 from the centre of the 1280×720 screen across to x 1280 turns the
		// camera, changing its forward direction.
		Game.Do ("drag 0 640 360 1280 360 1");
		Assert.True (Vector3.Distance (facing, eye.forward) > 0.1f);
		Vector3 before = eye.position;
		Game.Do ("drag 2 640 360 640 720 1");
		// A button 2 drag from the centre up to y 720 moves the camera more than 10 units along
		// its own forward axis.
		Assert.True (Vector3.Dot (eye.position - before, eye.forward) > 10);
		before = eye.position;
		Game.Do ("drag 1 640 360 1280 360 1");
		// A horizontal drag with button 1 moves the camera more than 10 units along its own right
		// axis, which is its rotation applied to (1, 0, 0).
		Assert.True (Vector3.Dot (eye.position - before, eye.rotation * new Vector3 (1, 0, 0)) > 10);
		// On each arrival, the next frame sends the deer on to another point.
		for (int arrivals = 0; arrivals < 3; Game.Do ("wait 0.02"))
			if (deer.remainingDistance <= 2) {
				// Once the deer is within 2 units of its target, a single 0.02 s frame must give
				// it a new destination more than 2 units away.
				Game.Do ("wait 0.02");
				Assert.True (deer.remainingDistance > 2);
				arrivals++;
			}
	}

	[Fact]
	public void ScopeTogglesZoomAndTheKillsAndResultTurnItOff ()
	{
		Game.Level (1);
		Gun gun = Game.Get<Gun> ("M24_Gun");
		Game.Do ("zoom");
		Assert.True (gun.Zooming);
		Game.Do ("zoom");
		Assert.False (gun.Zooming);
		// The kill that leaves one deer to go keeps the zoom; the last kill turns it off.
		Game.Do ("zoom", "shoot myDeer(Clone)", "shoot myDeer(Clone)");
		Assert.True (gun.Zooming);
		Game.Do ("shoot WalkDeer(Clone)", "shoot WalkDeer(Clone)");
		Assert.False (gun.Zooming);
		// The zoom is switched on just before the result, and it is off once the mission complete
		// panel is shown.
		Game.Do ("zoom", "wait 3.5");
		Assert.True (Game.Shown ("MissionCompletePanel"));
		Assert.False (gun.Zooming);
	}
}
