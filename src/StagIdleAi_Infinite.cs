using UnityEngine;

public class StagIdleAi_Infinite : MonoBehaviour
{
  
	NavMeshAgent agent;
	// Use this for initialization
	void Start () {
	
		agent=GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Gun.isFired&&tag=="Deer")
		{
			// Fleeing starts one second after the shot; only Deer-tagged objects react.
			Invoke("ScriptDisabler",1);
		}
	}

	void ScriptDisabler()
	{
		GetComponent<StagRunAi_Infinite>().enabled=true;
		GetComponent<StagIdleAi_Infinite>().enabled=false;
	}
}
