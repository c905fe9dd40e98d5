/*
 * Holds the menu objects assigned in the Inspector, which MenuButtonClicks copies in its Start.
 * Awake hides each level lock whose saved key is "False". Start resets the chapter-arrow counter
 * and sets the sound button and volume from the saved SoundValue.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {

	public GameObject MainMenuPanel;
	public GameObject ExitDialogPanel;
	//chapter screen
	public GameObject LevelchaptersPanel;
	public GameObject chapterTitlePanel;
	//mission objective panel 
	public GameObject MissionObjectivePanel;
	public GameObject playMorePanel;
	//soundButtons
	public GameObject SoundOnBtn,SoundOffBtn;

    //loading panel
	public GameObject loadingSp;

	//chapter panel arrow buttons
	public GameObject btnRightArrow,btnLeftArrow;
	//levelchapter locked images
	public GameObject level2Lock,level3Lock,level4Lock,level5Lock,level6Lock,level7Lock,level8Lock,level9Lock,level10Lock;
    //missionText
	public GameObject mission1Label,mission2Label,mission3Label,mission4Label,mission5Label,mission6Label,mission7Label,mission8Label,mission9Label,mission10Label;
    


	// Use this for initialization
	void Awake()
	{
	 // Locks are settled in Awake so their active state is already in place when level buttons
	 // test activeInHierarchy.
	 LockerUnlockerChecker();
	}
	
	void Start () {
		MenuButtonClicks.noOfArrowsClick=0; //starting with initial chapter panel
		// A missing key counts as "True", so sound starts on. The sound buttons in
		// MenuButtonClicks write "False" or "True" to this key.
		string soundValOfDBS=PlayerPrefs.GetString("SoundValue","True");
		print("SoundV"+soundValOfDBS);
		if(soundValOfDBS=="True")
		{
		   SoundOnBtn.SetActive(true);
		   SoundOffBtn.SetActive(false);
		   AudioListener.volume=1;
		}
		else
		{
		   SoundOnBtn.SetActive(false);
		   SoundOffBtn.SetActive(true);
		   AudioListener.volume=0;
		}
	}
	
	// Update is called once per frame
	void Update () {
	

	}
	void LockerUnlockerChecker()
	{
	 //get locked images key from prefs.
	 //and checking conditon based on that
	 string level2Unlock=PlayerPrefs.GetString("Level2Lock","True");
	 string level3Unlock=PlayerPrefs.GetString("Level3Lock","True");
	 string level4Unlock=PlayerPrefs.GetString("Level4Lock","True");
	 string level5Unlock=PlayerPrefs.GetString("Level5Lock","True");
	 string level6Unlock=PlayerPrefs.GetString("Level6Lock","True");
	 string level7Unlock=PlayerPrefs.GetString("Level7Lock","True");
	 string level8Unlock=PlayerPrefs.GetString("Level8Lock","True");
	 string level9Unlock=PlayerPrefs.GetString("Level9Lock","True");
	 string level10Unlock=PlayerPrefs.GetString("Level10Lock","True");
	 // Each LevelNLock key defaults to "True", and only the exact string "False" hides its lock,
	 // so any other stored value keeps the level locked. Level 1 has no lock.
	 if(level2Unlock=="False")
	 {
	     level2Lock.SetActive(false);
	 }
	 if(level3Unlock=="False")
	 {
	   level3Lock.SetActive(false);
	 }
	 if(level4Unlock=="False")
	 {
	   level4Lock.SetActive(false);
	 }
	 if(level5Unlock=="False")
	 {
	   level5Lock.SetActive(false);
	 }
	 if(level6Unlock=="False")
	 {
	   level6Lock.SetActive(false);
	 }
	 if(level7Unlock=="False")
	 {
	   level7Lock.SetActive(false);
	 }
	 if(level8Unlock=="False")
	 {
	   level8Lock.SetActive(false);
	 }
	 if(level9Unlock=="False")
	 {
	   level9Lock.SetActive(false);
	 }
	 if(level10Unlock=="False")
	 {
	   level10Lock.SetActive(false);
	 }
	 
	}
}
