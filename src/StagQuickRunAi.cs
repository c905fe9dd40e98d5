/*
 * Drives a fast agent (speed 25 by default) among QuickPositions-tagged objects. It plays the run
 * animation, heads to a random one, and from one second after Start picks a different random
 * target each time it comes within 2 units.
 */
using UnityEngine;

public class StagQuickRunAi : MonoBehaviour {

	NavMeshAgent agent;
	bool isGameStart;
	public int speed=25;
	int currentPos;
	GameObject[] allPos;
	// Use this for initialization

	void Start () {
	
			// Start indexes allPos right away, so the scene needs at least one QuickPositions
			// object.
			this.animation.Play("run");
			isGameStart=false;
			agent=this.GetComponent<NavMeshAgent>();
			agent.speed=speed;
			allPos=GameObject.FindGameObjectsWithTag("QuickPositions");
			currentPos=Random.Range(0,allPos.Length);
			transform.rotation=Quaternion.Slerp (transform.rotation,Quaternion.LookRotation(allPos[currentPos].transform.position-transform.position),Time.deltaTime*2);
			agent.destination=allPos[currentPos].transform.position;
			Invoke("GameStarter",1);
		
	}
	
	// Update is called once per frame
	void Update () {

			// A roll equal to the current index moves on by one, wrapped by the point count. In
			// the other branch, allPos[rno] is the same object as allPos[currentPos].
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
					agent.destination=allPos[rno].transform.position;
				}
			}
	}
	void GameStarter()
	{
		isGameStart=true;
	}
}
