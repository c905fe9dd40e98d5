/*
 * Walks the object on its NavMesh between random positions tagged QuickPositions, choosing a new
 * one within 2 units of the current target. GameStarter enables these checks one second after
 * Start. Once Gun.isFired is set on a Deer-tagged object, StagQuickRunAi takes over a second
 * later, unless the name contains BABY.
 */
using UnityEngine;

public class StagQuickWalk : MonoBehaviour
{
	NavMeshAgent agent;
	
	bool isGameStart;
	
	int currentPos;
	GameObject[] allPos;
	// Use this for initialization
	void Start()
	{
		isGameStart=false;
		agent=GetComponent<NavMeshAgent>();
		
		
		allPos=GameObject.FindGameObjectsWithTag("QuickPositions");
		
		currentPos=Random.Range(0,allPos.Length);
			
		
		// Slerp by Time.deltaTime*2 turns only part of the way toward the target in this one call.
		transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(allPos[currentPos].transform.position-transform.position),Time.deltaTime*2);
		
		agent.destination=allPos[currentPos].transform.position;

		Invoke("GameStarter",1);
	}

	// Update is called once per frame
	void Update()
	{
		if(isGameStart&&agent.remainingDistance<=2)
		{
			int  next=Random.Range(0,allPos.Length);

			if(next==currentPos)
			{
				next++;
				// A repeated pick steps to the next index and wraps: with 4 positions and current
				// 3, next becomes 4, and 4 % 4 gives 0.
				currentPos=next%allPos.Length;
				
				transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(allPos[currentPos].transform.position-transform.position),Time.deltaTime*2);
		
				agent.destination=allPos[currentPos].transform.position;
			}

			else
			{
				currentPos=next;

				transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(allPos[currentPos].transform.position-transform.position),Time.deltaTime*2);
		
				agent.destination=allPos[next].transform.position;
			}

			
		}
		if(Gun.isFired&&tag=="Deer")
		{
			Invoke("ScriptDisabler",1);
		}
	}

	void GameStarter()
	{
		isGameStart=true;
	}

	void ScriptDisabler()
	{
		if(!name.ToUpper().Contains("BABY"))
		{
			GetComponent<StagQuickRunAi>().enabled=true;
			GetComponent<StagQuickWalk>().enabled=false;
		}
	}
}
