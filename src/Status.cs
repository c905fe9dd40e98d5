/*
 * Tracks a deer's hit points and handles its death. A death adds to the Score kill count, cancels
 * the pending ScriptDisabler on the root's movement script, plays the death sound and animation,
 * stops the NavMeshAgent and destroys the root after 3 seconds. When that kill reaches the level
 * target, gun zoom is switched off and player control, the gun view and normal time scale are
 * restored. Hits after hp reaches zero are ignored, so damage triggers Dead only once.
 */
using UnityEngine;

public class Status : MonoBehaviour
{
    /// <summary>
    /// Damage of 40 per hit takes this to 60, then 20, then -20, which triggers death.
    /// </summary>
    public int hp = 100;
    public GameObject[] deadbody;
    public AudioClip[] hitsound;
    private GameObject objFinder;
    private GameObject player;
    private GameObject gunView;
    private GameObject m24Gun;
    private Score scoreObj;
    private Vector3 velocityDamage;
    private AS_RagdollReplace ragdollReplace;
    void Start()
    {

        objFinder = GameObject.Find("LevelHandler");
        scoreObj = objFinder.GetComponent<Score>();
        gunView = objFinder.GetComponent<LevelHandler>().gunView;
        player = objFinder.GetComponent<LevelHandler>().Player;
        m24Gun = objFinder.GetComponent<LevelHandler>().m24_gun;
        ragdollReplace = GetComponent<AS_RagdollReplace>();

    }

    /// <summary>
    /// Picks a random death index in the range 0 to deadbody.Length minus 1 and plays no hit
    /// animation.
    /// </summary>
    public void ApplyDamage(int damage, Vector3 velocity)
    {

        if (hp <= 0) return;

        hp -= damage;
        velocityDamage = velocity;



        if (hp <= 0)
        {
            Dead(Random.Range(0, deadbody.Length));
        }

    }

    public void ApplyDamage(int damage, Vector3 velocity, int deadIndex)
    {

        if (hp <= 0) return;
        hp -= damage;

        // getHit plays only if the animal survives this damage.
        if (hp > 0)
        {
            transform.root.gameObject.animation.Play("getHit");
        }

        velocityDamage = velocity;


        if (hp <= 0)
        {
            Dead(deadIndex);
        }

    }



    /// <summary>
    /// Sets the agent speed to 5, resumes its path and plays the run animation.
    /// </summary>
    void RunAgain()
    {

        transform.root.gameObject.GetComponent<NavMeshAgent>().speed = 5f;
        transform.root.gameObject.GetComponent<NavMeshAgent>().Resume();
        transform.root.gameObject.animation.Play("run");

    }


    public void Dead(int index)
    {
        // Clearing the tag means tag lookups no longer find this animal.
        transform.root.tag = "Untagged";
        scoreObj.totalNoOfDeersKilled++;

        // The else-if chain cancels the invoke on only the first matching movement script.
        if (transform.root.GetComponent<StagWalk>() != null)
        {
            transform.root.GetComponent<StagWalk>().CancelInvoke("ScriptDisabler");
        }
        else if (transform.root.GetComponent<StagQuickWalk>() != null)
        {
            transform.root.GetComponent<StagQuickWalk>().CancelInvoke("ScriptDisabler");
        }
        else if (transform.root.GetComponent<StagIdleAi>() != null)
        {
            transform.root.GetComponent<StagIdleAi>().CancelInvoke("ScriptDisabler");
        }
        else if (transform.root.GetComponent<Snow_walk>() != null)
        {
            transform.root.GetComponent<Snow_walk>().CancelInvoke("ScriptDisabler");
        }

        // The count already includes this kill. With a target of 5, the check passes when the 5th
        // deer is killed.
        int remainingDeer = scoreObj.NoOfDeerNeedToKill - scoreObj.totalNoOfDeersKilled;

        if (remainingDeer <= 0)
        {

            HidingGunMethod();
            // Invoke schedules TimeStabler instead of calling it directly, even with zero delay.
            Invoke("TimeStabler", 0f);


        }




        DeathSound();

        transform.root.animation.Play("death");
        transform.root.gameObject.GetComponent<NavMeshAgent>().Stop(true);
        transform.root.gameObject.GetComponent<NavMeshAgent>().speed = 0f;


        // The 3-second delay gives the death animation time to play before the object is removed.
        Destroy(transform.root.gameObject, 3f);

    }
    void TimeStabler()
    {
      
        // The player is found by name here, not through the cached player field.
        GameObject.Find("Player").GetComponent<FPSInputController>().enabled = true;
        gunView.SetActive(true);
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Children are matched by name, and children with no match keep their own pose. The impulse is
    /// applied on every recursive call, so it is added once for each visited transform.
    /// </summary>
    public void CopyTransformsRecurse(Transform src, GameObject dst)
    {
        dst.transform.position = src.position;
        dst.transform.rotation = src.rotation;

        if (ragdollReplace != null && ragdollReplace.rigidbody != null)
        {
            ragdollReplace.rigidbody.AddForce(velocityDamage, ForceMode.Impulse);
        }
         

        foreach (Transform child in dst.transform)
        {

            Transform curSrc = src.Find(child.name);
            if (curSrc)
            {
                CopyTransformsRecurse(curSrc, child.gameObject);
            }


        }


    }
    void DeathSound()
    {

        GameObject objWithSound = GameObject.Find("LevelHandler");
        objWithSound.GetComponent<SoundHandler>().PlayDeathSound();


    }

    void HidingGunMethod()
    {

        m24Gun.GetComponent<Gun>().Zooming = false;

    }





}
