// Plays Unity's part: makes the scene's objects, calls Start and runs the coroutine.
// Usage: <level> <total objects> <objects left>...
using System;
using System.Collections;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

// Both scripts go on one object because GamePlay.updateStatus finds TrollyManagement through
// GetComponent on its own object; on a separate object that lookup would give null.
GameObject main = new GameObject ();
GamePlay gamePlay = main.AddComponent<GamePlay> ();
TrollyManagement trollies = main.AddComponent<TrollyManagement> ();
gamePlay.statusText = new GameObject ().AddComponent<Text> ();
gamePlay.levelFailedPanel = new GameObject ();
gamePlay.levelFailedPanel.SetActive (false);
trollies.Start ();

gamePlay.currentlevel = int.Parse (args[0]);
trollies.totalObjects = int.Parse (args[1]);
// No objects are used yet, so left starts equal to total; for the arguments "9 37" the first line
// printed is "37/37".
trollies.totalObjectsLeft = trollies.totalObjects;
trollies.updateGameStatus ();
Console.WriteLine (gamePlay.statusText.text);

// Each further argument is a new remaining count checked in turn; nothing here turns the failed
// panel off again, so once one count fails, every later line reports failed.
for (int i = 2; i < args.Length; i++) {
	trollies.totalObjectsLeft = int.Parse (args[i]);
	trollies.CheckTarget ();
	Console.WriteLine (gamePlay.statusText.text + (gamePlay.levelFailedPanel.activeSelf ? " level failed" : " level not failed"));
}

// hidingTrolly hides whichever trolly is selected when it resumes, so one must be set before the
// loop runs.
trollies.selectedTrolly = new GameObject ();
IEnumerator routine = trollies.hidingTrolly ();
// Drives the coroutine by hand: each WaitForSeconds yield becomes a real sleep in milliseconds, so
// 1 second gives Thread.Sleep(1000), and any other yield passes with no wait.
while (routine.MoveNext ())
	if (routine.Current is WaitForSeconds wait)
		Thread.Sleep ((int)(wait.seconds * 1000));
Console.WriteLine (trollies.selectedTrolly.activeSelf ? "cart shows" : "cart hidden");
