/*
 * Runs a NavMesh agent between randomly chosen WalkPos markers. Start picks the first marker and
 * starts the run animation, unless the object is tagged dead. After a one-second delay, Update
 * picks a new marker each time the agent comes within 2 units of its goal.
 */
using UnityEngine;

public class StagRunAi : MonoBehaviour {

    NavMeshAgent agent;
    public int speed = 5;
    bool isGameStart;
    int currentPos;
    GameObject[] allPos;

	// Use this for initialization
	void Start () {

	    // A dead-tagged object never sets isGameStart, so Update stays idle for it.
	    if (tag != "dead") {

	        animation.Play ("run");

	        isGameStart = false;
	        agent = GetComponent<NavMeshAgent> ();
	        agent.speed = speed;
	        allPos = GameObject.FindGameObjectsWithTag ("WalkPos");
	        // Random.Range with ints excludes the upper bound, so the index is in 0..Length-1;
	        // with no markers, allPos[0] throws.
	        currentPos = Random.Range (0, allPos.Length);

	        // The Slerp is applied once, so it turns the stag only a deltaTime*2 fraction toward
	        // the marker.
	        transform.rotation = Quaternion.Slerp (transform.rotation,
	            Quaternion.LookRotation (allPos [currentPos].transform.position - transform.position),
	            Time.deltaTime * 2f);
	        agent.destination = allPos [currentPos].transform.position;
	        // Update ignores arrival checks until GameStarter runs a second later.
	        Invoke ("GameStarter", 1);
	    }
		
	}
	
	// Update is called once per frame
	void Update () {

	    if (isGameStart) {


	        if (agent.remainingDistance <= 2f) {

	            int randomValue = Random.Range (0, allPos.Length);

	            // A repeat roll moves to the next index with wraparound: with 4 markers,
	            // currentPos 3 rolled again becomes 4 % 4 = 0.
	            if (randomValue == currentPos) {
	                randomValue++;
	                currentPos = randomValue % allPos.Length;
	                transform.rotation = Quaternion.Slerp (transform.rotation,
	                    Quaternion.LookRotation (allPos [currentPos].transform.position - transform.position),
	                    Time.deltaTime * 2f);
	                agent.destination = allPos [currentPos].transform.position;

	            } else {

	                currentPos = randomValue;
	                transform.rotation = Quaternion.Slerp (transform.rotation,
	                    Quaternion.LookRotation (allPos [currentPos].transform.position - transform.position),
	                    Time.deltaTime * 2f);
	                agent.destination = allPos [randomValue].transform.position;

	            }






	        }
	    }
		
	}

    void GameStarter(){
		
		isGameStart=true;
	}
}
