/*
 * Configures a level that needs three kills within 45 seconds. It spawns walkDeer and myDeer in
 * alternating order at four distinct CreationP points picked by AssignValuesInArray.
 */
using UnityEngine;

public class levl7 : MonoBehaviour 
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
		arr = new int[4];
		// Four different values from 0 to 5, so at least six CreationP objects must exist in the
		// scene.
		AssignValuesInArray(4);
		allPos = GameObject.FindGameObjectsWithTag("CreationP");
		
		objFinder = GameObject.Find("LevelHandler");
		scoreObj = objFinder.GetComponent<Score>();
		myPlayer = objFinder.GetComponent<LevelHandler>().Player;
		timerObj = objFinder.GetComponent<TimerScript>();
		
		scoreObj.NoOfDeerNeedToKill = 3;
		timerObj.gameTime = 45;
		
		Instantiate(walkDeer, allPos[ arr[0] ].transform.position, Quaternion.identity);
		Instantiate(myDeer, allPos[ arr[1] ].transform.position, Quaternion.identity);
		Instantiate(walkDeer, allPos[ arr[2] ].transform.position, Quaternion.identity);
		Instantiate(myDeer, allPos[ arr[3] ].transform.position, Quaternion.identity);
		
	}//OOO.START.O......
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	
	/// <summary>
	/// Keeps drawing from 0 to 5 until the value is absent from arr[0..j-1]. Example: with arr =
	/// {2, 5}, a draw of 5 for j = 2 prints "same" and is retried.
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
}//..........CLASS.........
