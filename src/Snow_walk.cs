/*
 * Wanders an agent among WalkPos-tagged objects, choosing a different random target whenever it
 * gets within 2 units, starting one second after Start. Once Gun.isFired is true and the object is
 * tagged Deer, it hands control to GotoDestination one second later.
 */
using UnityEngine;

public class Snow_walk : MonoBehaviour {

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
		if(Gun.isFired && this.tag=="Deer")
		{
			Invoke("ScriptDisabler",1);
		}
	}
	void GameStarter()
	{
		isGameStart=true;
	}
	/// <summary>
	/// Needs a GotoDestination component on the same object. Once this component is disabled its
	/// Update stops running, so the wander logic no longer steers the agent.
	/// </summary>
	void ScriptDisabler()
	{
		this.GetComponent<GotoDestination>().enabled=true;
		this.GetComponent<Snow_walk>().enabled=false;
	}
}
