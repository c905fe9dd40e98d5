using UnityEngine;

public class StagIdleAi : MonoBehaviour
{
  
	NavMeshAgent agent;
	// Use this for initialization
	void Start () {
	
		agent=GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Gun.isFired&&tag=="hit_head")
		{
			// Fleeing starts one second after the shot; only hit_head-tagged objects react.
			Invoke("ScriptDisabler",1);
		}
	}

	void ScriptDisabler()
	{
		GetComponent<StagRunAi>().enabled=true;
		GetComponent<StagIdleAi>().enabled=false;
	}
}
