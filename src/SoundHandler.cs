/*
 * Plays one-shot sound effects through the main camera's AudioSource. The death sound is the
 * exception: it plays through the action camera's AudioSource when one was found in the scene at
 * Awake.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour 
{
	public AudioClip buttonSound;
	public AudioClip deathSound;
	public AudioClip enemyFireSound;
	public AudioClip enemyDeathSound;
	public AudioClip personHelpSound;
	public AudioClip typeWriter;
	
	AS_ActionCamera_Fx actioncam;
	
	// Use this for initialization
	void Awake ()
	{
		// Looked up once; it stays null when the scene has no AS_ActionCamera_Fx.
		actioncam = (AS_ActionCamera_Fx)FindObjectOfType(typeof(AS_ActionCamera_Fx));
	}//......AWAKE.....
	
	// Update is called once per frame
	void Update ()
	{
	
	}//........UPDATE........
	
	/// <summary>
	/// PlayOneShot lets clips overlap on one source. The main camera needs an AudioSource
	/// component.
	/// </summary>
	public void PlayButtonSound ()
	{
		Camera.main.audio.PlayOneShot(buttonSound);
	}//...........PlayButtonSound()....................
	
	
	public void PlayDeathSound ()
	{
		// Unity's object truth test is false for a missing or destroyed component, so the sound
		// then falls back to the main camera.
		if(actioncam)
			actioncam.audio.PlayOneShot(deathSound);
		else
			Camera.main.audio.PlayOneShot(deathSound);
	}//..........PlayDeathSound().............
	
	
	public void PlayEnemyFireSound ()
	{
		Camera.main.audio.PlayOneShot(enemyFireSound);
	}//..........PlayEnemyFireSound().............
	
	public void PlayTypeWriterSound ()
	{
		Camera.main.audio.PlayOneShot(typeWriter);
	}//............PlayTypeWriteSound.......
	 
	public void PlayEnemyDeathSound ()
	{
		Camera.main.audio.PlayOneShot(enemyDeathSound);
	}//..........PlayEnemyDeathSound().............
	
	
	public void PlayHelpSound ()
	{
		Camera.main.audio.PlayOneShot(personHelpSound);
	}//..........PlayHelpSound().............
	 
}//..........CLASS........
