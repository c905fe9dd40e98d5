/*
 * Keeps a menu-scene agent wandering. It starts toward a random WalkPos-tagged object, and from
 * one second after Start it picks another target each time it is within 2 units, turning partway
 * toward it.
 */
using UnityEngine;

public class MenuDeerAI : MonoBehaviour {

	NavMeshAgent agent;
	bool isGameStart;
	int currentPos;
	GameObject[] allPos;
	// Use this for initialization
	void Start () {
		isGameStart=false;
		agent=this.GetComponent<NavMeshAgent>();
		allPos=GameObject.FindGameObjectsWithTag("WalkPos");
		currentPos=Random.Range(0,allPos.Length);
		transform.rotation=Quaternion.Slerp (transform.rotation,Quaternion.LookRotation(allPos[currentPos].transform.position-transform.position),Time.deltaTime*2);
		agent.destination=allPos[currentPos].transform.position;
		Invoke("GameStarter",1);
	}
	
	// Update is called once per frame
	void Update () {
	    // A roll equal to the current index is bumped and wrapped, so the target changes whenever
	    // there are two or more points. With 4 points, rolling 3 while at 3 gives (3+1)%4 = 0.
	    if(isGameStart && agent.remainingDistance<=2)
		{
			int rno=Random.Range(0,allPos.Length);
			if(rno==currentPos)
			{
				rno++;
				currentPos=(rno)%allPos.Length;
				transform.rotation=Quaternion.Slerp (transform.rotation,Quaternion.LookRotation(allPos[currentPos].transform.position-transform.position),Time.deltaTime*2);
				agent.destination=allPos[currentPos].transform.position;
			}else
			{
			  currentPos=rno;
			  transform.rotation=Quaternion.Slerp (transform.rotation,Quaternion.LookRotation(allPos[currentPos].transform.position-transform.position),Time.deltaTime*2);
			  agent.destination=allPos[currentPos].transform.position;
			}
		}
	}
	void GameStarter()
	{
		isGameStart=true;
	}
}
