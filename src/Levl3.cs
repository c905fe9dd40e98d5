/*
 * Sets up a level that needs eight kills in 80 seconds by writing those targets into the Score and
 * TimerScript components on the LevelHandler object. It then spawns ten deer at WalkPos points.
 * AssignValuesInArray fills arr with ten different indices, so no two deer share a point.
 */
using UnityEngine;

public class Levl3 : MonoBehaviour 
{
	int[] arr;
	public GameObject myDeer;
	public GameObject WalkDeer;
	public GameObject QuickDeer;
	public GameObject BabyDeer;
	GameObject[] allPos;
	GameObject[] allPos2;
	GameObject[] allPos3;
	
	GameObject objFinder;
	Score scoreObj;
	GameObject myPlayer;
	TimerScript timerObj;

	
	// Use this for initialization
	void Start () 
	{
		// arr has to be allocated first, because AssignValuesInArray writes into it without
		// creating it.
		arr = new int[10];
		
		AssignValuesInArray(10);
		
		allPos = GameObject.FindGameObjectsWithTag("CreationP");
		
		allPos2 = GameObject.FindGameObjectsWithTag("WalkPos");
		allPos3 = GameObject.FindGameObjectsWithTag("QuickPositions");
		
		objFinder = GameObject.Find("LevelHandler");
		scoreObj = objFinder.GetComponent<Score>();
		timerObj = objFinder.GetComponent<TimerScript>();
		
		scoreObj.NoOfDeerNeedToKill = 8;
		timerObj.gameTime = 80;
		
		int i = Random.Range(0, allPos.Length);
		int j = Random.Range(0, allPos.Length);
		if ( j == i )
		{
			j++;
			j %= allPos.Length;
		}
		
		// Indices can reach 19, so the scene needs at least 20 objects tagged WalkPos. arr[0..3]
		// place four myDeer.
		Instantiate(myDeer, allPos2[ arr[0] ].transform.position, Quaternion.identity);
		Instantiate(myDeer, allPos2[ arr[1] ].transform.position, Quaternion.identity);
		Instantiate(myDeer, allPos2[ arr[2] ].transform.position, Quaternion.identity);
		Instantiate(myDeer, allPos2[ arr[3] ].transform.position, Quaternion.identity);
		
		// The remaining six indices, arr[4..9], place WalkDeer.
		Instantiate(WalkDeer, allPos2[ arr[4] ].transform.position, Quaternion.identity);
		Instantiate(WalkDeer, allPos2[ arr[5] ].transform.position, Quaternion.identity);
		Instantiate(WalkDeer, allPos2[ arr[6] ].transform.position, Quaternion.identity);
		Instantiate(WalkDeer, allPos2[ arr[7] ].transform.position, Quaternion.identity);
		Instantiate(WalkDeer, allPos2[ arr[8] ].transform.position, Quaternion.identity);
		Instantiate(WalkDeer, allPos2[ arr[9] ].transform.position, Quaternion.identity);
		
	}//..........START.........
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	
	/// <summary>
	/// Uses rejection sampling: it draws from 0 to 19 (the upper bound 20 is exclusive) until the
	/// value is not already in arr[0..j-1]. Example: with arr[0] = 3, a draw of 3 for j = 1 prints
	/// "same" and draws again. A levelNumber above 20 would never finish.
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
