/*
 * A static flag that, when set, opens the menu on the level picker.
 */
using UnityEngine;

public class Complete : MonoBehaviour 
{
	public static bool isnext;
}
