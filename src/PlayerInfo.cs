/*
 * Holds a player's health, which starts at 100, a counter and one win flag shared by all players.
 */
using UnityEngine;

public class PlayerInfo : MonoBehaviour
{
	public int HP = 100;
	public int DisableBom;
	public static bool isWon;
}
