/*
 * Kinds of additional action, from None (0) through EndBackgroundSFX (10). Because values follow
 * declaration order, new kinds belong at the end.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
namespace ObmeRia.VisualNovel.Dialogues
{
	public enum AdditionalCase
	{
		None,
		AreaAlteration,
		BossDefeat,
		ChangeParam,
		ChangeParamInt,
		CharacterAnim,
		ItemRemove,
		ScreenEffect,
		ChangeSpecialParam,
		ChangePermanentParam,
		EndBackgroundSFX
	}
}
