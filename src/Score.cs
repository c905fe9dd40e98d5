/*
 * Tracks how the level ends. GameStatusChecker polls every 0.2 seconds and shows the kill count.
 * When totalNoOfDeersKilled equals the target a level script wrote into NoOfDeerNeedToKill, it
 * unlocks the next level and shows the complete panel 3 seconds later. If isGameOver has been set
 * instead, as TimerScript does when time runs out, it shows the failed panel after half a second.
 * Either way polling stops, so each outcome is handled once, and both paths go through
 * HidingGunMethod before the panel appears.
 */
using UnityEngine;

public class Score : MonoBehaviour 
{
	public UILabel DeersKilledLabel;
	public int NoOfDeerNeedToKill;
	
	public int totalNoOfDeersKilled;
	public int noOfDeersGoToDestination;
	
	public bool isGameOver;
	
	GameObject objFinder;
	GameObject playerObj;
	GameObject HudPanel;
	GameObject MissionCompletePanel;
	GameObject FailedPanel;
	GameObject gunView;
	GameObject m24Gun;
	
	HeyzapAdding heyzObj;
	
	// Use this for initialization
	void Start () 
	{
		totalNoOfDeersKilled = 0;
		noOfDeersGoToDestination = 0;
	
		// The first check comes one second later. By then this Start has cached the panels and the
		// level script's Start has had time to set NoOfDeerNeedToKill; with a target of 0 and no
		// kills, a check would end the level at once.
		InvokeRepeating("GameStatusChecker", 1.0f, 0.2f);
		
		isGameOver = false;
		
		objFinder = GameObject.Find("LevelHandler");
		heyzObj = objFinder.GetComponent<HeyzapAdding>();
		
		HudPanel = objFinder.GetComponent<LevelHandler>().HudPanel;
		playerObj = objFinder.GetComponent<LevelHandler>().Player;
		MissionCompletePanel = objFinder.GetComponent<LevelHandler>().MissionCompletePanel;
		FailedPanel = objFinder.GetComponent<LevelHandler>().FailedPanel;
		gunView = objFinder.GetComponent<LevelHandler>().gunView;
		m24Gun = objFinder.GetComponent<LevelHandler>().m24_gun;
		
	}//....Start().........
	
	// Update is called once per frame
	void Update () 
	{
	
	}//....Update()......ENDS.......
	
	
	
	void GameStatusChecker()
	{
		int currentLevel = PlayerPrefs.GetInt("CurrentDeerLevel", 1);
		
		GameObject[] deerObj;
		deerObj = GameObject.FindGameObjectsWithTag("hit_head");
		int length = deerObj.Length;
		
		DeersKilledLabel.text = totalNoOfDeersKilled.ToString();
		
		// The test is exact equality, and it runs before the game-over test, so a tick on which
		// the target is reached and time has also run out counts as a win.
		if(totalNoOfDeersKilled == NoOfDeerNeedToKill)
		{
			Invoke("GameComplete", 3.0f);
			
			// Runs immediately rather than after the 3-second delay, so the unlock is written
			// before the panel appears.
			UnlockNextLevel();
			
			CancelInvoke("GameStatusChecker");
			
		}//....IF condition.......
		
		else if(isGameOver == true)
		{
			Invoke("GameOverMethod", 0.5f);
			
			CancelInvoke("GameStatusChecker");
		}//else if
		
	}//........GameStatusChecker()......
	
	
	void HidingGunMethod ()
	{
		// Finds the player by the name "Player" instead of using the cached playerObj, and
		// disables its FPSInputController component.
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
		
		m24Gun.GetComponent<Gun>().Zooming = false;
		m24Gun.SetActive(false);
	}//....HidingGun()....
	
	
	void GameComplete ()
	{
		MultiAds.ShowAds();
		HidingGunMethod();
		
		MissionCompletePanel.SetActive(true);
		
		HudPanel.SetActive(false);
	}//....GameComplete()....Ends.....
	
	/// <summary>
	/// Same steps as GameComplete, but it shows FailedPanel.
	/// </summary>
	void GameOverMethod ()
	{
		MultiAds.ShowAds();
		HidingGunMethod();
		
		FailedPanel.SetActive(true);
		
		HudPanel.SetActive(false);
		
		
	}//....Game over....Ends.....
	
	/// <summary>
	/// Marks the level after the current one as unlocked by writing "False" to its lock key. For
	/// example, CurrentDeerLevel 3 writes Level4Lock. A missing key reads as 1 and unlocks level 2;
	/// level 10 or any value outside 1 to 9 writes nothing.
	/// </summary>
	void UnlockNextLevel()
	{
		int currentLevel = PlayerPrefs.GetInt("CurrentDeerLevel", 1);
		
		if(currentLevel == 1)//level 2 unlocked
		{
			PlayerPrefs.SetString("Level2Lock", "False");
		}
		
		else if(currentLevel == 2)//level 3 unlocked
		{
			PlayerPrefs.SetString("Level3Lock", "False");
		}
		
		else if(currentLevel == 3)//level 4 unlocked
		{
			PlayerPrefs.SetString("Level4Lock", "False");
		}
		
		else if(currentLevel == 4)//level 5 unlocked
		{
			PlayerPrefs.SetString("Level5Lock", "False");
		}
		
		else if(currentLevel == 5)//level 6 unlocked
		{
			PlayerPrefs.SetString("Level6Lock", "False");
		}
		
		else if(currentLevel == 6)//level 7 unlocked
		{
			PlayerPrefs.SetString("Level7Lock", "False");
		}
		
		else if(currentLevel == 7)//level 8 unlocked
		{
			PlayerPrefs.SetString("Level8Lock", "False");
		}
		
		else if(currentLevel == 8)//level 9 unlocked
		{
			PlayerPrefs.SetString("Level9Lock", "False");
		}
		
		else if(currentLevel == 9)//level 10 unlocked
		{	
			PlayerPrefs.SetString("Level10Lock", "False");
		}
		
		
	}//...........LEVEL UnLOCKED FUNCTION ENDS...........
	
	
}//----------CLASS-------------
