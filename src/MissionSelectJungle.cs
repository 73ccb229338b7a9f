using UnityEngine;

/// <summary>
/// Mission-type buttons of the jungle area. Each handler sets its own static flag and clears the
/// other three, so exactly one mode is chosen; the level lists and the mission scene read them.
/// </summary>
public class MissionSelectJungle : MonoBehaviour {
	public static bool isHosatge;
	public static bool isbombsDisposal;
	public static bool isLevelMode;
	public static bool iszombies;

	public void Rescue_Hostage () {
		isHosatge = true; isbombsDisposal = false; isLevelMode = false; iszombies = false;
	}

	public void Bomb_Disposal () {
		isHosatge = false; isbombsDisposal = true; isLevelMode = false; iszombies = false;
	}

	public void Level_Mode () {
		isHosatge = false; isbombsDisposal = false; isLevelMode = true; iszombies = false;
	}

	public void Zombies () {
		isHosatge = false; isbombsDisposal = false; isLevelMode = false; iszombies = true;
	}
}
