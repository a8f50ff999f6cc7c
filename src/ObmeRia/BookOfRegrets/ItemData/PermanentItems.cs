/*
 * Mirrors Items with a "Perm" prefix, so PermX has the same zero-based value as X and NewX;
 * PermCrank and Crank are both 14, for example. That mapping holds only while all three enums keep
 * the same length and order.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
namespace ObmeRia.BookOfRegrets.ItemData
{
	public enum PermanentItems
	{
		PermHatchet,
		PermRope,
		PermCrossbow,
		PermKnife,
		PermStaffOfConfidence,
		PermBookOfRegrets,
		PermMetalInsignia,
		PermButchersKeys,
		PermLabyrinthKey,
		PermLantern,
		PermSpiderCrest,
		PermWaterCrest,
		PermDiamond,
		PermBrokenStainglass,
		PermCrank,
		PermBloodstainedMap,
		PermOtherworldlyMap,
		PermNoteOfPromiscuity,
		PermOrbOfPower,
		PermOrbOfCourage,
		PermOrbOfCunning,
		PermOrbOfWisdom,
		PermOrbOfLife,
		PermOrbOfSpeedrunning,
		PermHellsInk,
		PermDevilsHeart,
		PermDemonicHand,
		PermEvilEye,
		PermSoullessBottle,
		PermUnholyDoll
	}
}
