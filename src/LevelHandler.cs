using UnityEngine;

/// <summary>
/// Holds the level scene references that Score, Status, Hit_Body and the level scripts read in
/// their Start.
/// </summary>
public class LevelHandler : MonoBehaviour {

	public GameObject gunView;
	public GameObject HudPanel;
	public GameObject Player;
	//result panels
	public GameObject MissionCompletePanel;
	public GameObject FailedPanel;
	public GameObject m24_gun;
}
