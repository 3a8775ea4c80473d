/*
 * Holds per-level tables for a trolley-loading game and fails the level when too few objects
 * remain. Start finds the GamePlay component on the same object, fills some slots of the load
 * arrays from inspector-assigned arrays, and replaces the level targets. CheckTarget and
 * updateGameStatus call that GamePlay, so they need Start to have run first. hidingTrolly
 * deactivates the selected trolley after a delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class TrollyManagement : MonoBehaviour {

	private GamePlay MainGamePlay;
	[HideInInspector]public GameObject[] trollyObj;
	[HideInInspector]public int totalObjects;
	[HideInInspector]public int totalObjectsLeft;
	[HideInInspector]public int currentObjects;
	[HideInInspector]public GameObject objContainer;
	[HideInInspector]public GameObject[] trollyObj1;
	[HideInInspector]public GameObject[] trollyObj2;
	[HideInInspector]public GameObject[] trollyObj3;
	/// <summary>
	/// Start fills only some of the seven slots, so modeOneLoad slots 2, 5 and 6 and modeTwoLoad
	/// slots 0 and 1 stay null.
	/// </summary>
	[HideInInspector]public GameObject[][] modeOneLoad = new GameObject[7][];
	[HideInInspector]public GameObject[][] modeTwoLoad = new GameObject[7][];
	[HideInInspector]public int[] LoadType = {0,0,0,0,0,4,4};
	/// <summary>
	/// Start overwrites this array, so these values only hold before Start runs.
	/// </summary>
	[HideInInspector]public float[] levelTarget = {50,50,50,50,50,50,50,50,50,50,50,60,60,60,65,65,70,70,75,75};
	[HideInInspector]public GameObject[] modeOneCar1Load,modeOneCar2Load,modeOneCar3Load,modeOneCar4Load;
	public Vector3[][] arrowDistance =
	{
		// Mode 1
		new Vector3[]{ new Vector3(0,3.2f,-1.5f) },
		new Vector3[]{ new Vector3(0,3.2f,-1.5f) },
		new Vector3[]{new Vector3(0,3.2f,-1.5f), new Vector3(0,2.5f,0) },
		new Vector3[]{new Vector3(0,3.2f,-1.5f), new Vector3(0,3,-2) },
		new Vector3[]{new Vector3(0,3,0), new Vector3(0,3,-2) },
		// Mode 2
		new Vector3[]{ new Vector3(0,3.2f,-1.5f),new Vector3(0,5.5f,-6f) },
		new Vector3[]{ new Vector3(0,3.2f,-1.5f),new Vector3(0,5.5f,-6f) },
	};

	/// <summary>
	/// Has 20 rows, the same count as levelTarget.
	/// </summary>
	public int[][] levelModeMix= 
	{
		// Mode 1
		new int[]{ 0,0,0 },
		new int[]{ 0,0,0 },
		new int[]{ 0,0,0 },
		new int[]{ 0,0,0 },
		new int[]{ 0,0,0,0,0 },
		new int[]{ 0,0,0,0,0 },
		new int[]{0,0,0,0,0},
		new int[]{0,0,0,0,0},

		// Mix Mode
		new int[]{0, 0,0,1,1 },
		new int[]{ 0,0,0 ,1,1},
		new int[]{ 0,1,1,0,0},
		new int[]{ 0,1,1,0,0},
		new int[]{ 0,0,0,1,1 },
		new int[]{ 0,0,0,1,1},
		new int[]{ 0,1,1,1,1 },
		new int[]{ 0,1,1,1,1},
		new int[]{ 0,1,1,1,1},

		// Mode 2
		new int[]{ 0, 0,0,1,1,1,1 },
		new int[]{ 0,1,1,0,0,1,1 },
		new int[]{ 0, 1,1,1,1,1,1,1,1}
	};
	
	/// <summary>
	/// Has 20 rows, each holding two values.
	/// </summary>
	public int[][] levelPath = 
	{
		// Mode 1
		new int[]{ 0,1 },
		new int[]{ 2,3 },
		new int[]{ 2,4 },
		new int[]{ 3,5 },
		new int[]{ 7,6 },
		new int[]{ 8,9 },
		new int[]{ 7,10 },
		new int[]{ 11,12 },

		// Mode 1
		new int[]{ 12,11 },
		new int[]{ 13,14 },
		new int[]{ 15,13 },
		new int[]{ 16,13 },
		new int[]{ 17,1 },
		new int[]{ 18,2 },
		new int[]{ 2,19 },

		// Mode 2
		new int[]{ 21,20},
		new int[]{ 22,23},
		new int[]{ 25,24},
		new int[]{ 26,27},
		new int[]{ 28,29}
	};

	/// <summary>
	/// Has 20 rows, and each row has the same length as the levelModeMix row at the same index.
	/// </summary>
	public int[][] Trolly =
	{
		// Mode 1
		new int[]{0,3,0},
		new int[]{0,0,0},
		new int[]{0,1,1},
		new int[]{0,1,1},
		new int[]{0,2,2,0,0},
		new int[]{0,0,0,1,1},
		new int[]{0,2,2,1,1},
		new int[]{0,0,0,2,2},

		// Mix Mode
		new int[]{0,0,0,1,1},
		new int[]{0,3,3,2,2},
		new int[]{0,2,2,0,0},
		new int[]{0,3,3,0,0},
		new int[]{0,0,0,3,3},
		new int[]{0,0,0,0,0},

		new int[]{0,1,1,1,1},
		new int[]{0,2,2,2,2},
		new int[]{0,3,3,3,3},

		// Mode 2
		new int[]{0,0,0,1,1,0,0},
		new int[]{0,2,2,1,1,0,0},
		new int[]{0,3,3,2,2,1,1,0,0}
	};
	[HideInInspector]public GameObject selectedTrolly;

	public void Start()
	{
		MainGamePlay = GetComponent<GamePlay> ();
		modeOneLoad[0] = modeOneCar1Load;
		modeOneLoad[1] = modeOneCar2Load;
		modeOneLoad[3] = modeOneCar3Load;
		modeOneLoad[4] = modeOneCar4Load;

		modeTwoLoad[2] = trollyObj1;
		modeTwoLoad[3] = trollyObj2;
		modeTwoLoad[4] = trollyObj2;
		modeTwoLoad[5] = trollyObj3;
		modeTwoLoad[6] = trollyObj3;
		levelTarget = new float[]{50,50,50,50,50,50,50,50,55,60,65,70,75,80,85,85,90,90,95,100};

	}
	public void CheckTarget()
	{
		// Dividing by 100f keeps the division in floating point; an integer division would give 0
		// whenever totalObjects is under 100. currentlevel must be 1 to 20 to stay inside
		// levelTarget. For example, with totalObjects 40 at level 12, the target is 0.4 × 70 = 28.
		float target = (totalObjects / 100f) * levelTarget[MainGamePlay.currentlevel-1];
		// The status is updated before the fail check, whether or not the level then fails.
		MainGamePlay.updateStatus ();
		// The cast truncates the target, so 27.9 becomes 27 and exactly 27 objects left still
		// passes.
		if ((int)target > totalObjectsLeft) {
			MainGamePlay.levelFailed ();
		}
	}
	public void updateGameStatus()
	{
		MainGamePlay.updateStatus ();
	}
	public IEnumerator hidingTrolly()
	{
		// The method must be started with StartCoroutine. selectedTrolly is read only after the
		// one-second wait, so the trolley selected at that moment is the one hidden.
		yield return new WaitForSeconds (1f);
		selectedTrolly.SetActive (false);
	}
}
