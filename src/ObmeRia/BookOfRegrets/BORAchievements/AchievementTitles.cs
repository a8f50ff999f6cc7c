/*
 * Two parallel enumerations of the same 40 achievement titles, one with an "Ach" prefix and one
 * with "Wait". Neither sets explicit values, so each member takes its zero-based position. A title
 * therefore has the same integer in both types: AchDireEscape and WaitDireEscape are both 0, and
 * AchUnbeliever and WaitUnbeliever are both 39. An integer taken from one can be cast to the other
 * only while the two lists match entry for entry.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
namespace ObmeRia.BookOfRegrets.BORAchievements
{
	/// <summary>
	/// Values follow declaration order, so a new title keeps existing numbers only when appended
	/// after AchUnbeliever.
	/// </summary>
	public enum AchievementTitles
	{
		AchDireEscape,
		AchMurder,
		AchChurchgoer,
		AchStairmaster,
		AchMasterOfUnlocking,
		AchCodebreaker,
		AchFreedomFighter,
		AchAKingsTale,
		AchMysteriousSavior,
		AchArtAficionado,
		AchCloseCall,
		AchL337Skillz,
		AchLetThereBeLight,
		AchCranky,
		AchRecordKeeper,
		AchATrueMonster,
		AchWorldTraveler,
		AchEfficient,
		AchSpeedrunner,
		AchCompulsive,
		AchThatWasntRight,
		AchQuestionMarks,
		AchBurnBabyBurn,
		AchExplosiveEffects,
		AchIHateSpiders,
		AchBRT,
		AchHealthNut,
		AchIEatButchersForBreakfast,
		AchShiningBright,
		AchStrongWilled,
		AchPeacemaker,
		AchPurificationComplete,
		AchWhatAQTE,
		AchAintNobodyGotTimeFoDat,
		AchHeroic,
		AchTheBookOfRegrets,
		AchTheStaffOfConfidence,
		AchLabyrinthOfEternity,
		AchTruePacifist,
		AchUnbeliever
	}
	/// <summary>
	/// Must stay member-for-member in step with AchievementTitles, with each new entry at the same
	/// position as its counterpart.
	/// </summary>
	public enum WaitToUnlockAchievementTitles
	{
		WaitDireEscape,
		WaitMurder,
		WaitChurchgoer,
		WaitStairmaster,
		WaitMasterOfUnlocking,
		WaitCodebreaker,
		WaitFreedomFighter,
		WaitAKingsTale,
		WaitMysteriousSavior,
		WaitArtAficionado,
		WaitCloseCall,
		WaitL337Skillz,
		WaitLetThereBeLight,
		WaitCranky,
		WaitRecordKeeper,
		WaitATrueMonster,
		WaitWorldTraveler,
		WaitEfficient,
		WaitSpeedrunner,
		WaitCompulsive,
		WaitThatWasntRight,
		WaitQuestionMarks,
		WaitBurnBabyBurn,
		WaitExplosiveEffects,
		WaitIHateSpiders,
		WaitBRT,
		WaitHealthNut,
		WaitIEatButchersForBreakfast,
		WaitShiningBright,
		WaitStrongWilled,
		WaitPeacemaker,
		WaitPurificationComplete,
		WaitWhatAQTE,
		WaitAintNobodyGotTimeFoDat,
		WaitHeroic,
		WaitTheBookOfRegrets,
		WaitTheStaffOfConfidence,
		WaitLabyrinthOfEternity,
		WaitTruePacifist,
		WaitUnbeliever
	}
}
