/*
 * Walks a NavMesh agent between random WalkPos markers, picking a new one within 2 units of its
 * goal after a one-second start delay. When Gun.isFired is set and this object is tagged hit_head,
 * it hands control one second later to StagQuickRunAi or StagRunAi, chosen by name, and disables
 * itself.
 */
using UnityEngine;

public class StagWalk : MonoBehaviour {

    NavMeshAgent agent;
    bool isGameStart;
    int currentPos;
    GameObject[] allPos;



	// Use this for initialization
	void Start () {

			isGameStart = false;
			agent = GetComponent<NavMeshAgent> ();
			allPos = GameObject.FindGameObjectsWithTag ("WalkPos");
			currentPos = Random.Range (0, allPos.Length);

			transform.rotation = Quaternion.Slerp (transform.rotation,
				Quaternion.LookRotation (allPos [currentPos].transform.position - transform.position),
				Time.deltaTime * 2f);
			agent.destination = allPos [currentPos].transform.position;
			Invoke ("GameStarter", 1);
		
	}
	
	// Update is called once per frame
	void Update () {

	    if (isGameStart) {

	        if (agent.remainingDistance <= 2f) {

	            int randomValue = Random.Range (0, allPos.Length);

	            // randomValue++ alone can equal allPos.Length, so the modulo wraps it back to 0.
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

	    // While the flag holds and the tag matches, a new Invoke is queued every frame until this
	    // component is disabled.
	    if (Gun.isFired) {

	        if (tag == "hit_head")
	            Invoke ("ScriptDisabler", 1);

	    }
		
	}
	
	void GameStarter(){

		isGameStart=true;
	}

	void ScriptDisabler(){

		print (name);
		// Matching is case-insensitive, so quick in any casing within the name selects
		// StagQuickRunAi.
		if (name.ToUpper ().Contains ("QUICK")) {
			GetComponent<StagQuickRunAi> ().enabled = true;
		} else {
			GetComponent<StagRunAi> ().enabled = true;
		}

		// Disabling this component stops its Update, so the run script alone steers the agent from
		// here on.
		GetComponent<StagWalk> ().enabled = false;
	}


    
}
