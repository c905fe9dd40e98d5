/*
 * Handles clicks for the menu button it sits on and picks the action by the button's GameObject
 * name: switching panels, toggling sound, opening store pages, quitting, scrolling the chapter
 * panel and starting levels. Start copies the panel, lock and label references from the
 * MenuHandler component on the object named MenuHandler. The static selectedLevel and
 * noOfArrowsClick are shared by every button instance, so a level button can choose a level that a
 * later btnGoHunt or btnMissionStart click loads. Levels 1–3, 4–6 and 7–10 load the scene one, two
 * or three build indices past the current one.
 */
using UnityEngine;

public class MenuButtonClicks : MonoBehaviour {

	GoogleAnalyticsV3 googleAnalytics;
	GameObject menuFinder;
	GameObject MainMenuPanel,exitDialogPanel,LevelchaptersPanel,chapterTitlePanel,missionObjectivePanel,playMorePanel,SoundOnButton,SoundOffButton;
	GameObject level2LockSp,level3LockSp,level4LockSp,level5LockSp,level6LockSp,level7LockSp,level8LockSp,level9LockSp,level10LockSp;
	GameObject mission1Label,mission2Label,mission3Label,mission4Label,mission5Label,mission6Label,mission7Label,mission8Label,mission9Label,mission10Label;
	GameObject loadingSp;
	/// <summary>
	/// Static, so it is shared by every button's instance of this class: the numbered level buttons
	/// set it, and btnGoHunt, btnMissionStart and the GameStart methods read it.
	/// </summary>
	static int selectedLevel;
	GameObject loadingLabel;
	SoundHandler soundObj;
	/// <summary>
	/// Counts right-arrow steps in the chapter panel, from 0 (the first page) to 3.
	/// MenuHandler.Start resets it to 0 because a static value outlives scene loads.
	/// </summary>
	public static int noOfArrowsClick;
	GameObject btnRightArrow,btnLeftArrow;

	// Use this for initialization
	void Start () {
   
	// Both lookups are by object name, so Start fails if the GAv3 or MenuHandler object is missing
	// or renamed.
	googleAnalytics=GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();
	menuFinder=GameObject.Find("MenuHandler");
	MainMenuPanel=menuFinder.GetComponent<MenuHandler>().MainMenuPanel;
	exitDialogPanel=menuFinder.GetComponent<MenuHandler>().ExitDialogPanel;
	LevelchaptersPanel=menuFinder.GetComponent<MenuHandler>().LevelchaptersPanel;
	chapterTitlePanel=menuFinder.GetComponent<MenuHandler>().chapterTitlePanel;
	missionObjectivePanel=menuFinder.GetComponent<MenuHandler>().MissionObjectivePanel;
    playMorePanel=menuFinder.GetComponent<MenuHandler>().playMorePanel;
	//arrow buttons
		btnRightArrow = menuFinder.GetComponent<MenuHandler>().btnRightArrow;
		btnLeftArrow =menuFinder.GetComponent<MenuHandler>().btnLeftArrow;


	level2LockSp=menuFinder.GetComponent<MenuHandler>().level2Lock;
	level3LockSp=menuFinder.GetComponent<MenuHandler>().level3Lock;
	level4LockSp=menuFinder.GetComponent<MenuHandler>().level4Lock;
	level5LockSp=menuFinder.GetComponent<MenuHandler>().level5Lock;
	level6LockSp=menuFinder.GetComponent<MenuHandler>().level6Lock;
	level7LockSp=menuFinder.GetComponent<MenuHandler>().level7Lock;
	level8LockSp=menuFinder.GetComponent<MenuHandler>().level8Lock;
	level9LockSp=menuFinder.GetComponent<MenuHandler>().level9Lock;
	level10LockSp=menuFinder.GetComponent<MenuHandler>().level10Lock;

	mission1Label=menuFinder.GetComponent<MenuHandler>().mission1Label;
	mission2Label=menuFinder.GetComponent<MenuHandler>().mission2Label;
	mission3Label=menuFinder.GetComponent<MenuHandler>().mission3Label;
	mission4Label=menuFinder.GetComponent<MenuHandler>().mission4Label;
	mission5Label=menuFinder.GetComponent<MenuHandler>().mission5Label;
	mission6Label=menuFinder.GetComponent<MenuHandler>().mission6Label;
	mission7Label=menuFinder.GetComponent<MenuHandler>().mission7Label;
	mission8Label=menuFinder.GetComponent<MenuHandler>().mission8Label;
	mission9Label=menuFinder.GetComponent<MenuHandler>().mission9Label;
	mission10Label=menuFinder.GetComponent<MenuHandler>().mission10Label;

   loadingSp=menuFinder.GetComponent<MenuHandler>().loadingSp;

   SoundOnButton=menuFinder.GetComponent<MenuHandler>().SoundOnBtn;
   SoundOffButton=menuFinder.GetComponent<MenuHandler>().SoundOffBtn;

   soundObj=menuFinder.GetComponent<SoundHandler>();
	}
	
	void Update () {
		
	}
	void OnClick()
	{
		//code here triggers when button is clicked
		Time.timeScale=1;
		// Invoke timers run on scaled time, so timeScale is set back to 1 before any branch runs;
		// at 0, a delayed GameStart would never fire.
		soundObj.PlayButtonSound();
		// Matching is on the GameObject name, so renaming a button in the scene leaves its click
		// doing only the sound and the timeScale reset.
		if(this.name=="btnPlay")
		{
			MainMenuPanel.SetActive(false);
		   LevelchaptersPanel.SetActive(true);
			chapterTitlePanel.SetActive(true);
		}
		else if(this.name=="btnBack")
		{
        MainMenuPanel.SetActive(true);
		LevelchaptersPanel.SetActive(false);
		chapterTitlePanel.SetActive(false);
		}
		else if(this.name=="btnCross")
		{
            // Hides all ten mission labels so that the next level choice shows only its own label,
            // then returns to the chapter screen.
            DisableAllMissionStatements();
			missionObjectivePanel.SetActive(false);
			VisibleAllOthers();
		}
		else if(this.name=="btnCrossPlayMore")
		{
			MainMenuPanel.SetActive(true);
			playMorePanel.SetActive(false);
		}
		else if(this.name=="btnExit")
		{
			// btnExit does not quit: it sends a message by name to the MenuHandler object and
			// shows the play-more panel. Only btnExitActual calls Application.Quit.
			menuFinder.SendMessage("calling_admob");
			MainMenuPanel.SetActive(false);
			playMorePanel.SetActive(true);
		}
		else if(this.name=="btnSoundOn")
		{
		// btnSoundOn is the button shown while sound is on, so pressing it mutes: it saves
		// "False", swaps to the off button and sets the volume to 0. MenuHandler.Start reads the
		// same key on the next menu load.
		PlayerPrefs.SetString("SoundValue","False");
		this.gameObject.SetActive(false);
		SoundOffButton.SetActive(true);
		AudioListener.volume=0;
		}
		else if(this.name=="btnSoundOFF")
		{
		PlayerPrefs.SetString("SoundValue","True");
		this.gameObject.SetActive(false);
		SoundOnButton.SetActive(true);
		AudioListener.volume=1;
		}
		else if(this.name=="btnRate")
		{
		// Each store-link button logs a click event under its own label before it opens its page.
		googleAnalytics.LogEvent("MyScene", "Clicked", "RateButton", 1);
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.briravel.deer.hunter");
		}
		else if(this.name=="btnMore")
		{
		googleAnalytics.LogEvent("MyScene", "Clicked", "MoreButton", 1);
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=free+animal+hunting+games+2015+-+BriraVel");
		}
		else if(this.name=="btnWolf_Exit")
		{
		googleAnalytics.LogEvent("MyScene", "Clicked", "btnWolf_Exit", 1);

		   Application.OpenURL("https://play.google.com/store/apps/details?id=com.briravel.wolf.hunter");
		}
		else if(this.name=="btnRabbit_Exit")
		{
		googleAnalytics.LogEvent("MyScene", "Clicked", "btnRabbit_Exit", 1);

		    Application.OpenURL("https://play.google.com/store/apps/details?id=com.briravel.rabbit.hunter");
		} 
		else if(this.name=="btnWolf_Menu")
		{
		googleAnalytics.LogEvent("MyScene", "Clicked", "btnWolf_Menu", 1);

		    Application.OpenURL("https://play.google.com/store/apps/details?id=com.briravel.wolf.hunter");
		}
		else if(this.name=="btnRabbit_Menu")
		{
		googleAnalytics.LogEvent("MyScene", "Clicked", "btnRabbit_Menu", 1);

		    Application.OpenURL("https://play.google.com/store/apps/details?id=com.briravel.rabbit.hunter");
		}
		else if(this.name=="btnNo")
		{
		MainMenuPanel.SetActive(true);
		exitDialogPanel.SetActive(false);
		}
		else if(this.name=="btnExitActual")
		{
		print("yes");
		Application.Quit();
		}
		//butn play dialoge box play buttons checker
		else if(this.name=="1")
		{
		// Level 1 has no lock check. A level button shows its mission label, saves its number
		// parsed from the button name under CurrentDeerLevel, shows the loading sprite and loads
		// two seconds later.
		mission1Label.SetActive(true);
		selectedLevel=int.Parse(this.name);
		PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
		loadingSp.SetActive(true);
       Invoke("GameStart",2);
		}
		else if(this.name=="2")
		{
		  // A level counts as locked while its lock sprite is active in the hierarchy, as set by
		  // MenuHandler from PlayerPrefs. A locked click only prints a message.
		  if(!level2LockSp.activeInHierarchy)
		  {
			mission2Label.SetActive(true);
			selectedLevel=int.Parse(this.name);
			PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
			loadingSp.SetActive(true);
			Invoke("GameStart",2);
		  }
		  else
		  {
			print("level 2 is locked");
		  }
		}
		else if(this.name=="3")
		{
		   if(!level3LockSp.activeInHierarchy)
		   {
			mission3Label.SetActive(true);
			selectedLevel=int.Parse(this.name);
			PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
			loadingSp.SetActive(true);
			Invoke("GameStart",2);
		   }
		   else
		   {
			print("level 3 is locked");
		   }
		}
		else if(this.name=="4")
		{
		   if(!level4LockSp.activeInHierarchy)
		   {
			mission4Label.SetActive(true);
			selectedLevel=int.Parse(this.name);
			PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
			loadingSp.SetActive(true);
			// Levels 4 to 6 load two build indices ahead. For example, choosing 5 saves
			// CurrentDeerLevel 5 and runs GameStartTwo after 2 seconds.
			Invoke("GameStartTwo",2);
		   }
		   else
		   {
			print("level 4 is locked");
		   }
		}
		else if(this.name=="5")
		{
		   if(!level5LockSp.activeInHierarchy)
		   {
			mission5Label.SetActive(true);
			selectedLevel=int.Parse(this.name);
			PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
			loadingSp.SetActive(true);
			Invoke("GameStartTwo",2);
		  }
		  else
		  {
			print("level 5 is locked");
		  }
		}
		else if(this.name=="6")
		{
		   if(!level6LockSp.activeInHierarchy)
		   {
			mission6Label.SetActive(true);
			selectedLevel=int.Parse(this.name);
			PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
			loadingSp.SetActive(true);
			Invoke("GameStartTwo",2);
		  }
		  else
		  {
			print(this.name+"is locked");
		  }
		}
		else if(this.name=="7")
		{
		   if(!level7LockSp.activeInHierarchy)
		   {
			mission7Label.SetActive(true);
			selectedLevel=int.Parse(this.name);
			PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
			loadingSp.SetActive(true);
			// Levels 7 to 10 use GameStartThree, which loads three build indices past the current
			// scene.
			Invoke("GameStartThree",2);
		  }
		  else
		  {
			print(this.name+"is locked");
		  }
		}
		else if(this.name=="8")
		{
		   if(!level8LockSp.activeInHierarchy)
		   {
			mission8Label.SetActive(true);
			selectedLevel=int.Parse(this.name);
			PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
			loadingSp.SetActive(true);
			Invoke("GameStartThree",2);
		  }
		  else
		  {
			print(this.name+"is locked");
		  }
		}
		else if(this.name=="9")
		{
		   if(!level9LockSp.activeInHierarchy)
		   {
			mission9Label.SetActive(true);
			selectedLevel=int.Parse(this.name);
			PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
			loadingSp.SetActive(true);
			Invoke("GameStartThree",2);
		  }
		  else
		  {
			print(this.name+"is locked");
		  }
		}
		else if(this.name=="10")
		{
		   if(!level10LockSp.activeInHierarchy)
		   {
			mission10Label.SetActive(true);
			selectedLevel=int.Parse(this.name);
			PlayerPrefs.SetInt("CurrentDeerLevel",selectedLevel);//setting value in this key
			loadingSp.SetActive(true);
			Invoke("GameStartThree",2);
		  }
		  else
		  {
			print(this.name+"is locked");
		  }
		}

	else if (this.name == "btnRightArrow") {
			//this button is visible in both 1st and 2nd 3rd panel (show left button)
            btnRightArrow.animation.Play("anim_btnRightLeft");
			// From 0, the first right click shows the left arrow and plays anim_p1. The second and
			// third clicks play anim_p2 and anim_p3, and at 3 the right arrow hides itself.
			noOfArrowsClick++;
			if (noOfArrowsClick == 1) {
				//show left and play panel accordingly
				btnLeftArrow.SetActive (true);
				LevelchaptersPanel.animation.Play ("anim_p1");
			} else if (noOfArrowsClick == 2) {
				LevelchaptersPanel.animation.Play ("anim_p2");
			} else if (noOfArrowsClick == 3) {
				LevelchaptersPanel.animation.Play ("anim_p3");
				this.gameObject.SetActive (false);
			}


		} else if (this.name == "btnLeftArrow") {
			//this button is visible in both 2nd and 3rd panel (show right button)
            btnLeftArrow.animation.Play("anim_btnRightLeft");
			// Reverses the right arrow's steps. Going back to 2 plays anim_left3 and shows the
			// right arrow again, going to 1 plays anim_left2, and going to 0 plays anim_left1,
			// hides the left arrow and shows the right arrow.
			noOfArrowsClick--;
			if(noOfArrowsClick==0){
				this.gameObject.SetActive (false);
				btnRightArrow.SetActive(true);
				LevelchaptersPanel.animation.Play ("anim_left1");
			}else if(noOfArrowsClick==1){
				LevelchaptersPanel.animation.Play ("anim_left2");
			}else if(noOfArrowsClick==2){
				LevelchaptersPanel.animation.Play ("anim_left3");
				btnRightArrow.SetActive(true);
			}

		} else if (this.name == "btnMissionStart") {
		// Saves selectedLevel under a separate CurrentResuceLevel key and loads the next build
		// index after one second, whatever the level.
		PlayerPrefs.SetInt("CurrentResuceLevel",selectedLevel);//setting value in this key
		Invoke("GameStart",1);
	    }
		else if(this.name=="btnQuit")
		{
			Application.LoadLevel(Application.loadedLevel);
		}


		else if(this.name=="btnGoHunt")
		{
			loadingSp.SetActive(true);
			// Uses the selectedLevel left by the last level button, with the same 1–3, 4–6 and
			// 7–10 split. A value of 0, when no level was ever chosen, falls into the first
			// branch.
			if(selectedLevel<=3)
			{
				Invoke("GameStart",2);
			}
			else if(selectedLevel>=4 && selectedLevel<=6)
			{
				Invoke("GameStartTwo",2);
			}
			else
			{
				Invoke("GameStartThree",2);
			}

		} 
	}

	void LoadingLevel1()
	{
		// These loaders offset the current build index by one to four. OnClick schedules the
		// GameStart methods, which do the same for offsets of one to three.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	void LoadingLevelTwo()
	{
		Application.LoadLevel(Application.loadedLevel+2);
	}
	
	void LoadingLevelThree()
	{
		Application.LoadLevel(Application.loadedLevel+3);
	}
	void LoadingLevelFour()
	{
		Application.LoadLevel(Application.loadedLevel+4);
	}
	
	void GameStart()
	{
		// Invoke calls these methods by name, so renaming them breaks the delayed starts without a
		// compile error.
		print("Selected level is"+selectedLevel);
	    Application.LoadLevel(Application.loadedLevel+1);
	}
	void GameStartTwo()
	{
		print("Selected level is"+selectedLevel);
		Application.LoadLevel(Application.loadedLevel+2);
	}
	void GameStartThree()
	{
		print("Selected level is"+selectedLevel);
		Application.LoadLevel(Application.loadedLevel+3);
	}
	
	void InvisibleAllOthers()
	{
		LevelchaptersPanel.SetActive(false);
		chapterTitlePanel.SetActive(false);
	}
	
	void VisibleAllOthers()
	{
		LevelchaptersPanel.SetActive(true);
		chapterTitlePanel.SetActive(true);
	}
	void DisableAllMissionStatements()
	{
		mission1Label.SetActive(false);
		mission2Label.SetActive(false);
		mission3Label.SetActive(false);
		mission4Label.SetActive(false);
		mission5Label.SetActive(false);
		mission6Label.SetActive(false);
		mission7Label.SetActive(false);
		mission8Label.SetActive(false);
		mission9Label.SetActive(false);
		mission10Label.SetActive(false);
	
	}
}
