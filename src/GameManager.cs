/*
 * Static level state that the menu resets when a level is picked.
 */
using UnityEngine;

public class GameManager : MonoBehaviour 
{
	public static bool LEVEL_CLEARED;
	public static int ENEMIES_TO_BE_KILLED;
}
