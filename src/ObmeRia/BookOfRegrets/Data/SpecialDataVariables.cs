/*
 * A single flag, JokeEnding, which as the only member has the value 0 and is also the type's
 * default.
 */
using System.Runtime.CompilerServices;
using Stores;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using UnityEngine.UI;
using ObmeRia.VisualNovel.Dialogues;
using ObmeRia.VisualNovel.ScreenEffectTypes;
namespace ObmeRia.BookOfRegrets.Data
{
	public enum SpecialDataVariables
	{
		JokeEnding
	}
}
