// Stand-in for the Google Analytics plug-in: each event is printed instead of sent.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void LogEvent (string eventCategory, string eventAction, string eventLabel, long value)
	{
		Debug.Log ("[analytics] " + eventCategory + " " + eventAction + " " + eventLabel + " " + value);
	}
}
