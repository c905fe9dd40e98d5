/*
 * Sends a navmesh agent at the configured speed toward one randomly chosen DestinationPos-tagged
 * object. When it gets within 2 units, it stops the agent and adds one to the LevelHandler's Score
 * count of deer that reached their destination.
 */
using UnityEngine;

public class GotoDestination : MonoBehaviour {
	NavMeshAgent agent;
	bool isGameStart;
	int currentPos;
	GameObject[] allPos;
	bool isGameOver;
	GameObject lvlHandler;
	Score scoreObj;
	public int speed=8;
	// Use this for initialization
	void Start () {
		isGameStart=false;
		isGameOver=false;
		agent=this.GetComponent<NavMeshAgent>();
		agent.speed=speed;
		this.animation.Play("run");
	    allPos=GameObject.FindGameObjectsWithTag("DestinationPos");
		currentPos=Random.Range(0,allPos.Length);
		transform.rotation=Quaternion.Slerp (transform.rotation,Quaternion.LookRotation(allPos[currentPos].transform.position-transform.position),Time.deltaTime*2);
		agent.destination=allPos[currentPos].transform.position;
		Invoke("GameStarter",1);


		lvlHandler=GameObject.Find("LevelHandler");
		scoreObj=lvlHandler.GetComponent<Score>();
	}
	
	// Update is called once per frame
	void Update () {
	    // The one-second delay from Start keeps this check off at first, and isGameOver lets the
	    // count rise only once per deer.
	    if(isGameStart && agent.remainingDistance<=2 && !isGameOver)
		{
          agent.Stop(true);
		  agent.speed=0;
		  scoreObj.noOfDeersGoToDestination++;
		  isGameOver=true;
		}

	}
	void GameStarter()
	{
		isGameStart=true;
	}
}
