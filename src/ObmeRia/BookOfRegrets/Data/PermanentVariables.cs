/*
 * 28 permanent flags, numbered by position. The twelve "_visited" entries are 0–11, the six
 * journal sets 12–17, PermMap 18, the two Dangela entries 19–20 and the seven endings 21–27.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.VisualNovel.Dialogues;
using ObmeRia.VisualNovel.ScreenEffectTypes;
namespace ObmeRia.BookOfRegrets.Data
{
	public enum PermanentVariables
	{
		PermDD_visited,
		PermTC_visited,
		PermWF_visited,
		PermDL_visited,
		PermCH_visited,
		PermAT_visited,
		PermLB_visited,
		PermCR_visited,
		PermFR_visited,
		PermFD_visited,
		PermFD2_visited,
		PermHR_visited,
		PermJournalSetA,
		PermJournalSetB,
		PermJournalSetC,
		PermJournalSetD,
		PermJournalSetE,
		PermJournalSetF,
		PermMap,
		DangelaBOR,
		DangelaSOC,
		/// <summary>
		/// There is a single EndingANGELA here, while SpecialSceneChangeCase splits it in two, so
		/// ending names do not share values across the two types.
		/// </summary>
		EndingBOR,
		EndingSOC,
		EndingANGELA,
		EndingSQ,
		EndingAOD,
		EndingLABYRINTH,
		EndingPACIFIST
	}
}
