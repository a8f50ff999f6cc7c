/*
 * Mirrors Items entry for entry with a "New" prefix, so NewX and X carry the same value
 * (NewHatchet 0, NewUnholyDoll 29). Any change to Items needs the same change here to keep the
 * positions aligned.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
namespace ObmeRia.BookOfRegrets.ItemData
{
	public enum NewItems
	{
		NewHatchet,
		NewRope,
		NewCrossbow,
		NewKnife,
		NewStaffOfConfidence,
		NewBookOfRegrets,
		NewMetalInsignia,
		NewButchersKeys,
		NewLabyrinthKey,
		NewLantern,
		NewSpiderCrest,
		NewWaterCrest,
		NewDiamond,
		NewBrokenStainglass,
		NewCrank,
		NewBloodstainedMap,
		NewOtherworldlyMap,
		NewNoteOfPromiscuity,
		NewOrbOfPower,
		NewOrbOfCourage,
		NewOrbOfCunning,
		NewOrbOfWisdom,
		NewOrbOfLife,
		NewOrbOfSpeedrunning,
		NewHellsInk,
		NewDevilsHeart,
		NewDemonicHand,
		NewEvilEye,
		NewSoullessBottle,
		NewUnholyDoll
	}
}
