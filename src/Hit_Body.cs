/*
 * Handles a bullet hit on an object with a Status component: it checks whether this hit could be
 * the last kill the level needs, and if so hides the gun view and HUD and spawns a bullet-camera
 * object aimed at the hit point. It then passes the damage to Status. Every hit plays audio and
 * runs the base handling. Start caches the LevelHandler references, so it must run before OnHit.
 */
using UnityEngine;

public class Hit_Body : AS_BulletHiter
{

    public GameObject bullettt;
    public GameObject myCam;
    private GameObject objFinder;
    private GameObject gunView;
    private GameObject HudPanel;
    private Score scoreObj;

    void Start()
    {
        objFinder = GameObject.Find("LevelHandler");
        gunView = objFinder.GetComponent<LevelHandler>().gunView;
        HudPanel = objFinder.GetComponent<LevelHandler>().HudPanel;
        scoreObj = objFinder.GetComponent<Score>();
    }
    
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        
        if (GetComponent<Status>())
        {
            int remainingDeer = scoreObj.NoOfDeerNeedToKill - scoreObj.totalNoOfDeersKilled;

            // The kill count is read before damage is applied, so a value of 1 means this shot
            // might finish the level (target 5 with 4 killed gives 1). The bullet camera starts
            // whether or not this hit kills.
            if (remainingDeer <= 1)
            {
                gunView.SetActive(false);
                HudPanel.SetActive(false);

                GameObject b1 = Instantiate(bullettt) as GameObject;
                b1.GetComponent<BulletCamScript>().target = hit.point;
            }

            // The push is the bullet's facing direction scaled by its HitForce.
            GetComponent<Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, 0);

        }

        AddAudio(hit.point);

        base.OnHit(hit, bullet);
    }

}
