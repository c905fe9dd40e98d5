using UnityEngine;

/// <summary>
/// Counts gameTime down each frame and raises isGameOver on Score when it reaches zero.
/// </summary>
public class TimerScript : MonoBehaviour 
{
	public UILabel timeLabel;
	public float gameTime = 5;
	Score scoreObj;
	
	// Use this for initialization
	void Start ()
	{
		scoreObj = GetComponent<Score>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		gameTime -= Time.deltaTime;
		
		if(gameTime <= 0)
		{
			print ("Game Over");
			scoreObj.isGameOver = true;
			// Disabling stops the countdown so isGameOver is set only once.
			GetComponent<TimerScript>().enabled = false;
		}
		else if(gameTime >= 0)
		{
			int min, sec;
	
			// The cast applies before / and %. 80 s gives 1 and 20, shown as "01:20"; 65.7 gives
			// "01:05". The leading "0" assumes less than 10 minutes.
			min = (int)gameTime / 60;
			sec = (int)gameTime % 60;
			
			if(sec < 10)//if less than 10 sec then
			{
				timeLabel.text = "0" + min.ToString() + ":0" + sec.ToString();
			}
			else
			{
				timeLabel.text = "0" + min.ToString() + ":" +sec.ToString();
			}
			
		}
	}//...................Update()....................
}//..................CLASS DECLARATION ENDS...............
