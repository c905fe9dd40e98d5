/*
 * Checks the rules that the job tests rest on. These are the messages for locked level choices,
 * how a win outranks a loss, the chain of unlocks, and how deer in levels 4 and 7 run to
 * destinations or leave. The tests use the same Game helpers and set fields directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests
{
	[Fact]
	public void LockedLevelStaysAndMissionStartLoadsSceneTwo ()
	{
		Game.Start ();
		string printed = Game.Do ("wait 4", "click btnPlay", "click 2", "click 9", "wait 3");
		Assert.Contains ("level 2 is locked", printed);
		// The two locked choices print different messages, and each is matched exactly as printed.
		Assert.Contains ("9is locked", printed);
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (Game.Shown ("loadingSp") || Game.Shown ("mission2Label"));

		Game.Get<MenuHandler> ("MenuHandler").MissionObjectivePanel.SetActive (true);
		// With the mission panel opened by hand, btnMissionStart loads scene 2 within 1.1 s,
		// whichever level was clicked.
		Game.Do ("wait 0.02", "click btnMissionStart", "wait 1.1");
		Assert.Equal (2, Application.loadedLevel);
	}

	// Level N unlocks level N + 1, level 10 nothing; a win and a loss on one check is a win.
	[Fact]
	public void WinningUnlocksTheNextLevelUpToTenAndWinsOverRunningOutOfTime ()
	{
		for (int level = 1; level <= 10; level++) {
			Game.Level (level);
			Score score = Game.Get<Score> ("LevelHandler");
			score.totalNoOfDeersKilled = score.NoOfDeerNeedToKill;
			// Setting the target's kills and game over together makes win and loss true on the
			// same check.
			score.isGameOver = true;
			Game.Do ("wait 4");
			Assert.True (Game.Shown ("MissionCompletePanel") && !Game.Shown ("FailedPanel"));
			string[] unlocked = Game.Saved ().Where (l => l.EndsWith ("Lock=False")).ToArray ();
			// Each Game.Level saves only that level's unlock. So after the win, the file holds
			// that level and the next one; for level 10 it holds just its own.
			Assert.Equal (level < 10 ? new[] { "Level" + level + "Lock=False", "Level" + (level + 1) + "Lock=False" } : new[] { "Level10Lock=False" }, unlocked);
		}
	}

	[Fact]
	public void SnowWalkersRunToADestinationAndEachArrivalCountsOnce ()
	{
		Game.Level (4);
		Game.Do ("shoot myDeer(Clone)", "wait 1.5");
		Assert.All (Game.All ("myDeer(Clone)"), d => Assert.True (d.GetComponent<GotoDestination> ().enabled && !d.GetComponent<Snow_walk> ().enabled));
		Assert.All (Game.All ("walkDeer(Clone)"), d => Assert.True (d.GetComponent<StagQuickRunAi> ().enabled && !d.GetComponent<StagQuickWalk> ().enabled));
		Score score = Game.Get<Score> ("LevelHandler");
		Game.Do ("wait 20");
		// Two deer reach their destination within 20 s. Five seconds later the count is still 2,
		// so no arrival is counted twice.
		Assert.Equal (2, score.noOfDeersGoToDestination);
		Game.Do ("wait 5");
		Assert.Equal (2, score.noOfDeersGoToDestination);
	}

	[Fact]
	public void BabiesKeepWalkingAndInfiniteStagsRunTheirRouteThenLeave ()
	{
		Game.Level (7);
		Game.Do ("shoot QuickDeer(Clone)", "wait 1.5");
		Assert.All (Game.All ("QuickDeer(Clone)"), d => Assert.True (d.GetComponent<StagQuickRunAi> ().enabled && !d.GetComponent<StagWalk> ().enabled));
		Assert.All (Game.All ("BabyDeer(Clone)"), d => Assert.True (d.GetComponent<StagQuickWalk> ().enabled && !d.GetComponent<StagQuickRunAi> ().enabled));
		NavMeshAgent stag = Game.Get<NavMeshAgent> ("STAGInfinite1");
		Assert.Equal (GameObject.Find ("destination1").transform.position, stag.destination);
		Game.Do ("wait 6");
		// The stag first heads to destination1. Six seconds on it is heading to FinalDest1, and
		// ten seconds after that it is no longer found among the active objects.
		Assert.Equal (GameObject.Find ("FinalDest1").transform.position, stag.destination);
		Game.Do ("wait 10");
		Assert.False (Game.Shown ("STAGInfinite1"));
	}
}
