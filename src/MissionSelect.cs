using UnityEngine;

/// <summary>
/// Mission-type buttons of the dust area. Each handler sets its own static flag and clears the
/// other three, so exactly one mode is chosen; the level lists and the mission scene read them.
/// </summary>
public class MissionSelect : MonoBehaviour {
	public static bool isHostage;
	public static bool isbombsDisposal;
	public static bool isLevelMode;
	public static bool iszombies;

	public void Rescue_Hostage () {
		isHostage = true; isbombsDisposal = false; isLevelMode = false; iszombies = false;
	}

	public void Bomb_Disposal () {
		isHostage = false; isbombsDisposal = true; isLevelMode = false; iszombies = false;
	}

	public void Level_Mode () {
		isHostage = false; isbombsDisposal = false; isLevelMode = true; iszombies = false;
	}

	public void Zombies () {
		isHostage = false; isbombsDisposal = false; isLevelMode = false; iszombies = true;
	}
}
