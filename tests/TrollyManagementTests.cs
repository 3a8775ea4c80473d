/*
 * xUnit tests build the same one-object scene as the example, so status updates can find the
 * counts. They check Start's load tables and level targets, where CheckTarget starts to fail, and
 * which cart hidingTrolly hides after its wait.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrollyManagementTests {

	/// <summary>
	/// xUnit makes a new instance for each Fact, so these fields belong to one test and are set by
	/// makeScene.
	/// </summary>
	private GamePlay gamePlay;
	private TrollyManagement trollies;

	// Joins the objects as the scene does; Start is left to the caller.
	private void makeScene()
	{
		GameObject main = new GameObject ();
		gamePlay = main.AddComponent<GamePlay> ();
		trollies = main.AddComponent<TrollyManagement> ();
		gamePlay.statusText = new GameObject ().AddComponent<Text> ();
		gamePlay.levelFailedPanel = new GameObject ();
		gamePlay.levelFailedPanel.SetActive (false);
	}

	private void startLevel(int level, int total)
	{
		makeScene ();
		trollies.Start ();
		gamePlay.currentlevel = level;
		trollies.totalObjects = total;
	}

	[Fact]
	public void startJoinsLoadSlotsAndSetsTargets()
	{
		makeScene ();
		// Seven one-element arrays stand for the four mode-one car loads and the three trolly
		// loads.
		GameObject[][] loads = new GameObject[7][];
		for (int i = 0; i < loads.Length; i++)
			loads[i] = new GameObject[1];
		trollies.modeOneCar1Load = loads[0];
		trollies.modeOneCar2Load = loads[1];
		trollies.modeOneCar3Load = loads[2];
		trollies.modeOneCar4Load = loads[3];
		trollies.trollyObj1 = loads[4];
		trollies.trollyObj2 = loads[5];
		trollies.trollyObj3 = loads[6];
		trollies.Start ();
		// The expected mode-one table leaves positions 2, 5 and 6 empty. The mode-two table
		// repeats trollyObj2 at positions 3–4 and trollyObj3 at positions 5–6.
		Assert.Equal (new[]{ loads[0], loads[1], null, loads[2], loads[3], null, null }, trollies.modeOneLoad);
		Assert.Equal (new[]{ null, null, loads[4], loads[5], loads[5], loads[6], loads[6] }, trollies.modeTwoLoad);
		Assert.Equal (55, trollies.levelTarget[8]);
	}

	[Fact]
	public void checkTargetFailsBelowLevelTarget()
	{
		// At level 9 with 37 objects, 20 left keeps the panel off and 19 turns it on, so failure
		// starts between them; the text is refreshed both times.
		startLevel (9, 37);
		trollies.totalObjectsLeft = 20;
		trollies.CheckTarget ();
		Assert.Equal ("20/37", gamePlay.statusText.text);
		Assert.False (gamePlay.levelFailedPanel.activeSelf);
		trollies.totalObjectsLeft = 19;
		trollies.CheckTarget ();
		Assert.Equal ("19/37", gamePlay.statusText.text);
		Assert.True (gamePlay.levelFailedPanel.activeSelf);
	}

	[Fact]
	public void updateGameStatusShowsLeftOverTotal()
	{
		startLevel (9, 37);
		// updateGameStatus only writes the text, so the panel stays off even though 5 left is
		// below the count at which CheckTarget fails.
		trollies.totalObjectsLeft = 5;
		trollies.updateGameStatus ();
		Assert.Equal ("5/37", gamePlay.statusText.text);
		Assert.False (gamePlay.levelFailedPanel.activeSelf);
	}

	[Fact]
	public void hidingTrollyHidesCartSelectedAfterOneSecond()
	{
		startLevel (1, 10);
		GameObject first = new GameObject ();
		GameObject second = new GameObject ();
		trollies.selectedTrolly = first;
		var routine = trollies.hidingTrolly ();
		// The first step stops at a one-second wait. Swapping selectedTrolly during it shows that
		// the cart hidden is the one selected when the routine resumes, not when it started.
		Assert.True (routine.MoveNext ());
		Assert.Equal (1f, Assert.IsType<WaitForSeconds> (routine.Current).seconds);
		trollies.selectedTrolly = second;
		// The routine ends right after hiding, so a second step returns false.
		Assert.False (routine.MoveNext ());
		Assert.False (second.activeSelf);
		Assert.True (first.activeSelf);
	}
}
