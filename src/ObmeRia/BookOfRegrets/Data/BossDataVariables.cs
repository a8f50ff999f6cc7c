/*
 * Seven boss flags, numbered 0 (butcherAlive) to 6 (AODAlive) by declaration order because no
 * values are given. Reordering them changes the number each name maps to.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.VisualNovel.Dialogues;
using ObmeRia.VisualNovel.ScreenEffectTypes;
namespace ObmeRia.BookOfRegrets.Data
{
	public enum BossDataVariables
	{
		butcherAlive,
		cloakAlive,
		demonAlive,
		spiderQueenAlive,
		monsterAlive,
		girlAlive,
		AODAlive
	}
}
