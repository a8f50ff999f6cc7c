/*
 * Sets up and ends one drag-and-drop round. LoadMinigameData spawns the round's canvas, counts the
 * non-decoy areas as the number of pieces to place, and hands areas, pieces and background to
 * DragAndDropMinigameRefs. A display-complete event from DragAndDropArea starts a win that plays a
 * sound and finishes three seconds later. A leave event fails the round unless a win has already
 * begun. Either outcome destroys the spawned canvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using ObmeRia.BookOfRegrets.Data;

using MGAbstract = ObmeRia.VisualNovel.Minigames.MinigameAbstract;

namespace ObmeRia.BookOfRegrets.Minigames.General {

    #region classes

    public class DragAndDropMinigame : MGAbstract {
        
        public GameObject DragAndDropMinigameCanvas;
        private DragAndDropMinigameRefs dragAndDropMinigameRefs;

        public AudioSource MinigameCompleteAudio;

        #region inspector variables

        public Sprite BackgroundImage;

        public List<GameObject> DADAreas;

        public List<GameObject> DADPieces;

        #endregion inspector variables

        #region private variables

        /// <summary>
        /// Set when the win sequence starts, so a leave event that arrives during the three-second
        /// wait cannot turn the round into a failure.
        /// </summary>
        private bool minigameAlreadyComplete = false;

        #endregion private variables

        #region main methods      

        /// <summary>
        /// Subscriptions are paired with OnDisable, so a disabled object no longer receives these
        /// events.
        /// </summary>
        private void OnEnable() {

            EventManager.onDragAndDropDisplayComplete += WinMinigameStart;
            EventManager.onDragAndDropLeave += FailMinigame;

        }

        private void OnDisable() {

            EventManager.onDragAndDropDisplayComplete -= WinMinigameStart;
            EventManager.onDragAndDropLeave -= FailMinigame;

        }        

        public override void LoadMinigameData() {

            int numOfPieces = 0;

            dragAndDropMinigameRefs = Instantiate(DragAndDropMinigameCanvas).GetComponent<DragAndDropMinigameRefs>();

            // Decoy areas take no piece, so they are left out of the count. Five areas with two
            // decoys give three, and DragAndDropArea raises the complete event once three correct
            // inserts have been made.
            for (int i = 0; i < DADAreas.Count; i++) {

                if (!DADAreas[i].GetComponent<DragAndDropArea>().FalseArea) {

                    numOfPieces++;

                }

            }

            dragAndDropMinigameRefs.SetUpRefs(numOfPieces, BackgroundImage, DADAreas, DADPieces);
            dragAndDropMinigameRefs.SetLocalizedText();
            dragAndDropMinigameRefs.SetSoundVolumes();
            SetSoundVolumes();

           Destroy(DragAndDropMinigameCanvas.gameObject);

        }

        private void SetSoundVolumes() {

            MinigameCompleteAudio.volume = DataContainer.SFXVolume;

        }

        public void WinMinigame() {

            succeed = true;

            FinishMinigame();

            Destroy(dragAndDropMinigameRefs.gameObject);

        }

        public void FailMinigame() {

            if (!minigameAlreadyComplete) {

                succeed = false;

                FinishMinigame();

                Destroy(dragAndDropMinigameRefs.gameObject);

            }

        }

        /// <summary>
        /// Runs on the display-complete event; the minigame finishes only after the three-second
        /// coroutine, while the sound plays.
        /// </summary>
        public void WinMinigameStart() {

            minigameAlreadyComplete = true;

            MinigameCompleteAudio.Play();

            StartCoroutine(WinMinigameEnumerator());

        }

        private IEnumerator WinMinigameEnumerator() {

            yield return new WaitForSeconds(3);

            WinMinigame();

        }

        #endregion main methods

    }

    #endregion classes

}
