/*
 * 27 integer data slots, implicitly numbered from 0 (health) to 26 (furnaceFails). Appending keeps
 * existing numbers, while inserting or reordering shifts every later one.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.VisualNovel.Dialogues;
using ObmeRia.VisualNovel.ScreenEffectTypes;
namespace ObmeRia.BookOfRegrets.Data
{
	public enum DataVariableIntegers
	{
		health,
		disbelief,
		bolts,
		katieFriendship,
		tortureChamberLookAmount,
		last_area,
		butcherPOSX,
		butcherPOSY,
		confidence,
		regrets,
		doorTugs,
		rightTurns,
		leftTurns,
		panelInputAttempts,
		spiderQueenDamages,
		hitByMonsterAmount,
		numberOfPowerWeapons,
		labyrinthTurns,
		areaChanges,
		/// <summary>
		/// The six extraInt entries hold the consecutive values 19 through 24.
		/// </summary>
		extraInt1,
		extraInt2,
		extraInt3,
		extraInt4,
		extraInt5,
		extraInt6,
		total_visits,
		furnaceFails
	}
}
