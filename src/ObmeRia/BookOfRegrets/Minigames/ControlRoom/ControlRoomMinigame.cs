/*
 * Runs a control-room minigame whose outcome arrives as a number from
 * EventManager.onControlRoomCompleteNumberSent, which this component listens to only while
 * enabled. LoadMinigameData must run first: it creates the canvas copy that both ending paths
 * destroy. Each recognised code sets the success dialogue block and wins after a two-second delay;
 * zero or any other value fails at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ObmeRia.BookOfRegrets.Minigames.ControlRoom
{
    public class ControlRoomMinigame : ObmeRia.VisualNovel.Minigames.MinigameAbstract
    {
        public string MinigameName;

        public GameObject ControlRoomMinigameCanvas;
        ControlRoomMinigameRefs controlRoomMinigameRefs;

        public GameObject DialogueBlock1337;
        public GameObject DialogueBlock3219;
        public GameObject DialogueBlock6969;
        public GameObject DialogueBlockThreeFails;

        private void OnEnable()
        {
            // Pairs with the unsubscribe in OnDisable, so a disabled component never resolves.
            EventManager.onControlRoomCompleteNumberSent += this.ResolveMinigame;
        }
        private void OnDisable()
        {
            EventManager.onControlRoomCompleteNumberSent -= this.ResolveMinigame;
        }

        public override void LoadMinigameData()
        {
            // Keeps the refs of the spawned copy; the ending paths destroy this object.
            controlRoomMinigameRefs = Instantiate(ControlRoomMinigameCanvas).GetComponent<ControlRoomMinigameRefs>();
            controlRoomMinigameRefs.SetUp();
            // Removes the source object, leaving only the copy in the scene.
            Destroy(ControlRoomMinigameCanvas);
        }

        public void ResolveMinigame(int resolveNumber)
        {
            switch (resolveNumber)
            {
                case 0:
                    FailMinigame();
                    break;
                case 3219:
                    // The inherited success block must be set before WinMinigame runs.
                    dialogueBlockSuccess = DialogueBlock3219;
                    WinMinigame();
                    break;
                case 1337:
                    dialogueBlockSuccess = DialogueBlock1337;
                    WinMinigame();
                    break;
                case 6969:
                    dialogueBlockSuccess = DialogueBlock6969;
                    WinMinigame();
                    break;
                // Reaching the allowed count of wrong inputs still counts as a win, using the
                // three-fails dialogue.
                case ControlRoomMinigameRefs.INCORRECT_INPUTS_ALLOWED:
                    dialogueBlockSuccess = DialogueBlockThreeFails;
                    WinMinigame();
                    break;
                default:
                    Debug.Log("<color=red><b>Returned invalid number for Resolving ControlRoomMinigame.</b></color>");
                    FailMinigame();
                    break;
            }
        }

        public void WinMinigame()
        {
            succeed = true;

            StartCoroutine(WaitBeforeEnding());
        }

        public void FailMinigame()
        {
            succeed = false;
            FinishMinigame();
            Destroy(controlRoomMinigameRefs.gameObject);
        }

        IEnumerator WaitBeforeEnding()
        {
            // The canvas stays on screen two seconds before the minigame ends.
            yield return new WaitForSeconds(2f);
            FinishMinigame();
            Destroy(controlRoomMinigameRefs.gameObject);
        }
    }
}
