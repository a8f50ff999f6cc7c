/*
 * Runs the skip controls for the credits scene. On wake it swaps the music clip when the
 * joke-ending flag is set, and shows a skip-button icon for keyboard or controller players. Each
 * frame, a Cancel or Escape press calls SkipCredits, but only after the loading-screen animator
 * reports loaded. Skipping takes two presses. The first shows an info panel for five seconds, and
 * a second press inside that window fires the transition trigger and loads the start scene.
 * Skipping is refused until the credits have been seen once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.BookOfRegrets.Data;

//
// NOTE
//  You may need to remove "UnityEngine.Events" from your using statements if you don't want ambiguity errors
//
using UnityEngine.Events;

public class CreditsScreen : MonoBehaviour 
{
	public const string GOTONEXT = "GoToNext";
	public const string LOADED = "Loaded";

	// Unity Stuff
	public Animator LoadingScreen;

	public GameObject SkipInfoPanel;
	public Image SkipControllerButtonImage;

	public AudioSource CreditsBGM;
	public AudioClip JokeEndingBGM;

	// Special
	private bool skipInfoVisible, nowSkipping;

	void Awake()
	{	if(DataContainer.SpecialDataVariablesDictionary[SpecialDataVariables.JokeEnding])
		{	CreditsBGM.clip = JokeEndingBGM;
		}


		// Only keyboard and controller players get the icon activated here. A controller on a
		// console type not listed below is activated with whatever sprite the image already had.
		if(GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
		{	if(GameSettings.controlType == ControlTypes.Keyboard)
            {   SkipControllerButtonImage.sprite = Resources.Load<Sprite>("ControllerIcons/Keyboard/key_backspace");
            }

            else if(GameSettings.consoleType == ConsoleTypes.PlayStation3 || GameSettings.consoleType == ConsoleTypes.PlayStation4)
            {   SkipControllerButtonImage.sprite = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_circle_button");
            }

            else if(GameSettings.consoleType == ConsoleTypes.Xbox360 || GameSettings.consoleType == ConsoleTypes.XboxOne)
            {   SkipControllerButtonImage.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_b_button");
            }

            SkipControllerButtonImage.gameObject.SetActive(true);
		}
	}

	void Update()
	{	if(Input.GetButtonDown("Cancel") || Input.GetButtonDown("Escape"))
		{	if(LoadingScreen.GetBool(LOADED))
			{	SkipCredits();
			}
		}
	}

	public void SkipCredits()
	{	if(!DataContainer.SeenCredits)
		{	return;
		}

        // A second press while the info panel is still up starts the exit. Setting nowSkipping
        // stops repeated presses from starting more exit coroutines.
        if (skipInfoVisible && !nowSkipping)
        {   nowSkipping = true;

            StartCoroutine(SkipAndReturnToTitleScreen());
            return;
        }

		else if(!skipInfoVisible)
		{	skipInfoVisible = true;
			SkipInfoPanel.SetActive(true);

			// Presses during this five-second window go to the branch above. Once it ends, the
			// next press shows the panel again instead of skipping.
			StartCoroutine(HideSkipInfoPanelAfter5Seconds());
			return;
		}
	}

	IEnumerator HideSkipInfoPanelAfter5Seconds()
	{	yield return new WaitForSeconds(5f);

		// If a skip has started, the panel is left visible so the hide timer does not cut across
		// the exit transition.
		if(!nowSkipping)
		{	skipInfoVisible = false;
			SkipInfoPanel.SetActive(false);
		}
	}

	IEnumerator SkipAndReturnToTitleScreen()
	{	LoadingScreen.SetTrigger(GOTONEXT);
		// The two-second wait gives the loading-screen transition time to play before the scene is
		// replaced.
		yield return new WaitForSeconds(2f);

		// In-case
		Application.LoadLevel(Scenes.StartScene.ToString());
	}
}
