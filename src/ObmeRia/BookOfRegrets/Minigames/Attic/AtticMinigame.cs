/*
 * Runs the attic minigame by spawning a copy of AtticMinigameCanvas and letting its
 * AtticMinigameRefs play the crash sequence. A win waits two seconds before calling
 * FinishMinigame, while a failure calls it at once. Both then destroy the spawned copy.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Localizing;
using ObmeRia.VisualNovel.Minigames;
using UnityEngine.SocialPlatforms;

namespace ObmeRia.BookOfRegrets.Minigames.Attic
{
    public class AtticMinigame : MinigameAbstract
    {
        public GameObject AtticMinigameCanvas;

        AtticMinigameRefs atticMinigameRefs;

        public override void StartMinigame()
        {
            // Looks up objects by name only when the references are empty, so the scene must
            // contain a DialogueContainer and a MainCanvas with an Animator.
            if(dialogueContainer == null)
            {
                dialogueContainer = GameObject.Find("DialogueContainer");
            }

            if(mainCanvasAnimator == null)
            {
                mainCanvasAnimator = GameObject.Find("MainCanvas").GetComponent<Animator>();
            }

            LoadMinigameData();
        }               

        public override void LoadMinigameData()
        {
            atticMinigameRefs = Instantiate(AtticMinigameCanvas).GetComponent<AtticMinigameRefs>();
            // SetUp caches the scene references that StartIllusion uses, so it must be called
            // first.
            atticMinigameRefs.SetUp();
            atticMinigameRefs.StartIllusion();
            // The source object is destroyed once the copy exists; all later work goes through
            // atticMinigameRefs.
            Destroy(AtticMinigameCanvas);
        }

        public void WinMinigame()
        {
        	// succeed is set before the delay, so it already holds the result when FinishMinigame
        	// runs.
        	succeed = true;
        	StartCoroutine(WaitBeforeEnding());
        }

        public void FailMinigame()
        {
        	succeed = false;
        	FinishMinigame();
        	Destroy(atticMinigameRefs.gameObject);
        }

        IEnumerator WaitBeforeEnding()
        {
        	yield return new WaitForSeconds(2f);
        	FinishMinigame();
        	Destroy(atticMinigameRefs.gameObject);
        }
    }
}
