/*
 * Holds only the paused flag, set by Example's pause and resume lines.
 */
using UnityEngine;

public class LevelThreeMenuLoader : MonoBehaviour {
	public bool paused;
}
