/*
 * Five screen effect kinds, TakeDamage (0) to Death (4). There is no None member, so an unset
 * value reads as TakeDamage.
 */
using UnityEngine;
using UnityEngine.UI;
namespace ObmeRia.VisualNovel.ScreenEffectTypes
{
	public enum ScreenEffects
	{
		TakeDamage,
		Heal,
		Fade,
		Vision,
		Death
	}
}
