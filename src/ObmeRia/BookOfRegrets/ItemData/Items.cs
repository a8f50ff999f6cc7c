/*
 * 30 item kinds, numbered 0 (Hatchet) to 29 (UnholyDoll) by position. NewItems and PermanentItems
 * repeat this list with a prefix, so each item shares one integer across all three types.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
namespace ObmeRia.BookOfRegrets.ItemData
{
	public enum Items
	{
		Hatchet,
		Rope,
		Crossbow,
		Knife,
		StaffOfConfidence,
		BookOfRegrets,
		MetalInsignia,
		ButchersKeys,
		LabyrinthKey,
		Lantern,
		SpiderCrest,
		WaterCrest,
		Diamond,
		BrokenStainglass,
		Crank,
		BloodstainedMap,
		OtherworldlyMap,
		NoteOfPromiscuity,
		OrbOfPower,
		OrbOfCourage,
		OrbOfCunning,
		OrbOfWisdom,
		OrbOfLife,
		OrbOfSpeedrunning,
		HellsInk,
		DevilsHeart,
		DemonicHand,
		EvilEye,
		SoullessBottle,
		UnholyDoll
	}
}
