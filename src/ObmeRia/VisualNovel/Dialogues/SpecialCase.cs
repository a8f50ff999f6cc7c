/*
 * Special handling kinds, with None as the default value 0 and GameOver as 9.
 */
using UnityEngine;
using UnityEngine.UI;
namespace ObmeRia.VisualNovel.Dialogues
{
	public enum SpecialCase
	{
		None,
		Skippable,
		ShowableIf,
		Branch,
		Choice,
		ItemGet,
		SceneChange,
		SpecialSceneChange,
		Minigame,
		GameOver
	}
}
