/*
 * Keeps the level, status text and failure panel, and shows the counts held by TrollyManagement on
 * the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlay : MonoBehaviour {

	[HideInInspector]public int currentlevel = 1;
	public Text statusText;
	public GameObject levelFailedPanel;

	public void updateStatus()
	{
		TrollyManagement trollies = GetComponent<TrollyManagement> ();
		// For example, 19 left of 37 shows "19/37".
		statusText.text = trollies.totalObjectsLeft + "/" + trollies.totalObjects;
	}
	public void levelFailed()
	{
		levelFailedPanel.SetActive (true);
	}
}
