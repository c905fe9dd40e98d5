/*
 * Configures the level that needs five kills within 20 seconds. It spawns five deer, walkDeer and
 * myDeer mixed, at distinct CreationP points, so every spawned deer must be killed.
 */
using UnityEngine;

public class level10 : MonoBehaviour 
{
	int[] arr;
	public GameObject myDeer;
	public GameObject walkDeer;
	GameObject[] allPos;
	
	GameObject objFinder;
	Score scoreObj;
	GameObject myPlayer;
	TimerScript timerObj;
	
	// Use this for initialization
	void Start ()
	{
		arr = new int[5];
		// Five different values from 0 to 5, so at least six CreationP objects must exist.
		AssignValuesInArray(5);
		allPos = GameObject.FindGameObjectsWithTag("CreationP");
		
		objFinder = GameObject.Find("LevelHandler");
		scoreObj = objFinder.GetComponent<Score>();
		myPlayer = objFinder.GetComponent<LevelHandler>().Player;
		timerObj = objFinder.GetComponent<TimerScript>();
		
		scoreObj.NoOfDeerNeedToKill = 5;
		timerObj.gameTime = 20;
		
		Instantiate(walkDeer, allPos[ arr[0] ].transform.position, Quaternion.identity);
		Instantiate(myDeer, allPos[ arr[1] ].transform.position, Quaternion.identity);
		Instantiate(walkDeer, allPos[ arr[2] ].transform.position, Quaternion.identity);
		Instantiate(myDeer, allPos[ arr[3] ].transform.position, Quaternion.identity);
		Instantiate(myDeer, allPos[ arr[4] ].transform.position, Quaternion.identity);
	}//..OO.START.OO.........

	// Update is called once per frame
	void Update () 
	{
	
	}
	
	/// <summary>
	/// Draws from 0 to 5 until the value is new. For the last slot (j = 4) four values are taken,
	/// so each draw succeeds with a chance of 2 in 6; every failed draw prints "same".
	/// </summary>
	void AssignValuesInArray(int levelNumber)
	{
		for(int j = 0; j < levelNumber; j++)
		{
			while( true )
			{
				int num = Random.Range(0, 6);
				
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
}//----------CLASS------
