/*
 * At scene start, reads the saved level number, enables the matching level component on this same
 * GameObject and logs an analytics event for it.
 */
using UnityEngine;

public class ScriptEnabler : MonoBehaviour
{
	GoogleAnalyticsV3 googleAnalytics;
	
	// Use this for initialization
	void Awake ()
	{
		// Must be assigned before EnableRequiredLevelScript runs, because its last step uses it.
		googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();

		// Defaults to 1 when no level has been saved.
		int currentLevel = PlayerPrefs.GetInt("CurrentDeerLevel", 1);
		EnableRequiredLevelScript(currentLevel);
	}//........AWAKE.........
	
	void Start ()
	{	
		googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();
	}//.........Start().........
	
	// Update is called once per frame
	void Update ()
	{
		
	}//.........Update().........
	
	/// <summary>
	/// Example: levelNo 6 enables levl6 and logs "Level-6". A value outside 1 to 10 enables no
	/// script but still logs the event. Each branch needs its component on this GameObject.
	/// </summary>
	void EnableRequiredLevelScript(int levelNo)
	{
		if( levelNo ==  1)
		{
			GetComponent<Levl1>().enabled = true;
		}
		else if( levelNo ==  2)
		{
			GetComponent<Levl2>().enabled = true;
		}
		else if( levelNo ==  3)
		{
			GetComponent<Levl3>().enabled = true;
		}
		else if( levelNo ==  4)
		{
			GetComponent<Levl4>().enabled = true;
		}
		else if( levelNo ==  5)
		{
			GetComponent<Levl5>().enabled = true;
		}
		else if( levelNo ==  6)
		{
			GetComponent<levl6>().enabled = true;
		}
		else if( levelNo ==  7)
		{
			GetComponent<levl7>().enabled = true;
		}
		else if( levelNo ==  8)
		{
			GetComponent<levl8>().enabled = true;
		}
		else if( levelNo ==  9)
		{
			GetComponent<levl9>().enabled = true;
		}
		else if( levelNo ==  10)
		{
			GetComponent<level10>().enabled = true;
		}
		
		
		googleAnalytics.LogEvent("MyScene", "Entered", "Level-" + levelNo, 1);
		
	}//.ENABLE valueS......ENDS....
	
	
}//------CLASS ENDS------
