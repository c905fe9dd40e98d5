using UnityEngine;

/// <summary>
/// Level 1 setup: two kills needed within 60 seconds, from four deer spawned at distinct WalkPos
/// points.
/// </summary>
public class Levl1 : MonoBehaviour 
{
	int[] arr;
	public GameObject myDeer;
	public GameObject WalkDeer;
	GameObject[] allPos2;
	
	GameObject objFinder;
	Score scoreObj;
	TimerScript timerObj;

	
	// Use this for initialization
	void Start () 
	{
		arr = new int[4];
		
		AssignValuesInArray(4);
		
		allPos2 = GameObject.FindGameObjectsWithTag("WalkPos");
		
		objFinder = GameObject.Find("LevelHandler");
		scoreObj = objFinder.GetComponent<Score>();
		timerObj = objFinder.GetComponent<TimerScript>();
		
		scoreObj.NoOfDeerNeedToKill = 2;
		timerObj.gameTime = 60;
		
		Instantiate(myDeer, allPos2[ arr[0] ].transform.position, Quaternion.identity);
		Instantiate(myDeer, allPos2[ arr[1] ].transform.position, Quaternion.identity);
		
		Instantiate(WalkDeer, allPos2[ arr[2] ].transform.position, Quaternion.identity);
		Instantiate(WalkDeer, allPos2[ arr[3] ].transform.position, Quaternion.identity);
		
	}//..........START.........
	
	/// <summary>
	/// Fills arr[0..levelNumber-1] with distinct values in 0..19 by redrawing on a repeat; a
	/// levelNumber above 20 would never finish.
	/// </summary>
	void AssignValuesInArray(int levelNumber)
	{
		for(int j = 0; j < levelNumber; j++)
		{
			while( true )
			{
				int num = Random.Range(0, 20);
				
				bool areSame = false;
				for(int i = 0; i < j; i++)
				{
					if( arr[i] == num)
					{
						print ("same");
						areSame = true;
						break;
					}
				}//....FOR loop
				
				
				if( !areSame )
				{
					arr[j] = num;
					break;
				}
			}//....WHILE loop

		}//.....FOR loop
		
	}//.....Function AssignValuesInArray();
	
}//..........CLASS.........
