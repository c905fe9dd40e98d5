/*
 * Sends a stag on two legs chosen by whether its name contains STAGInfinite1, 2 or 3. Start finds
 * the DestinationPos and FinalDestination markers by name substring and heads for the matching
 * first marker. After GameStarter enables Update one second later, arrival within 2 units switches
 * the agent to the matching final marker and sets destroyDeer. The next arrival destroys the
 * object.
 */
using UnityEngine;

public class StagRunAi_Infinite : MonoBehaviour {

	NavMeshAgent agent;
	public int speed=5;
	bool isGameStart;
	int nextPos;
	GameObject[] destPos;
	GameObject[] finalDestPos;
	GameObject dest1, dest2, dest3;
	GameObject finalDest1, finalDest2, finalDest3;
	bool destroyDeer;

	// Use this for initialization
	void Start () {

		animation.Play ("run");

		isGameStart=false;
		agent=GetComponent<NavMeshAgent>();
		agent.speed=speed;
		destPos=GameObject.FindGameObjectsWithTag("DestinationPos");
		finalDestPos=GameObject.FindGameObjectsWithTag("FinalDestination");
		// Markers are matched by substring; if several names match one key, the later one in the
		// array wins, and a key with no match leaves its field null.
		foreach (GameObject pos in destPos) {

			if(pos.transform.name.Contains("destination1")){
				dest1 = pos;
			}
			else if(pos.transform.name.Contains("destination2")){
				dest2 = pos;
			}
			else if(pos.transform.name.Contains("destination3")){
				dest3 = pos;
			}
		}

		foreach (GameObject pos in finalDestPos) {
			
			if(pos.transform.name.Contains("FinalDest1")){
				finalDest1 = pos;
			}
			else if(pos.transform.name.Contains("FinalDest2")){
				finalDest2 = pos;
			}
			else if(pos.transform.name.Contains("FinalDest3")){
				finalDest3 = pos;
			}
		}

		Debug.Log (transform.name);
		// These are separate ifs, so a name containing more than one key ends up with the last
		// matching destination.
		if (transform.name.Contains ("STAGInfinite1")) {

			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dest1.transform.position-transform.position),Time.deltaTime*2);
			agent.destination=dest1.transform.position;


		}
		if (transform.name.Contains ("STAGInfinite2")) {

			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dest2.transform.position-transform.position),Time.deltaTime*2);
			agent.destination=dest2.transform.position;


		}
		if (transform.name.Contains ("STAGInfinite3")) {

			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dest3.transform.position-transform.position),Time.deltaTime*2);
			agent.destination=dest3.transform.position;

		}

		Invoke("GameStarter",1);
	}
	
	// Update is called once per frame
	void Update () {

		if (isGameStart) {

			Debug.Log("agent.remainingDistance: "+agent.remainingDistance);

			if (agent.remainingDistance <= 2f) {

				// On the first arrival destroyDeer is still false, so the blocks below switch to
				// the final leg. On the second arrival the object is destroyed at the end of the
				// frame. The blocks below still run once more and reassign the same final
				// destination.
				if(destroyDeer){

					Destroy(gameObject,0);
					isGameStart=false;
				}

				if (transform.name.Contains ("STAGInfinite1")) {
					
					transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(finalDest1.transform.position-transform.position),Time.deltaTime*2);
					agent.destination=finalDest1.transform.position;
					destroyDeer=true;

				}
				if (transform.name.Contains ("STAGInfinite2")) {
					
					transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(finalDest2.transform.position-transform.position),Time.deltaTime*2);
					agent.destination=finalDest2.transform.position;
					destroyDeer=true;

				}
				if (transform.name.Contains ("STAGInfinite3")) {
					
					transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(finalDest3.transform.position-transform.position),Time.deltaTime*2);
					agent.destination=finalDest3.transform.position;
					destroyDeer=true;
				}
			}
		}
		
	}

	void GameStarter(){
		
		isGameStart=true;
	}
}
