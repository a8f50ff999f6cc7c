/*
 * Provides a bare minigame that shows its name on a spawned canvas copy. WinMinigame or
 * FailMinigame records the result and ends through the base class's FinishMinigame, after which
 * the canvas copy is destroyed.
 */
using UnityEngine;

using ObmeRia.VisualNovel.Minigames;

namespace ObmeRia.BookOfRegrets.Minigames.General
{
    public class GeneralMinigame : MinigameAbstract
    {
        public string MinigameName;
        public GameObject GeneralMinigameCanvas;
        private GeneralMinigameRefs generalMinigameRefs;

        public override void LoadMinigameData()
        {
            generalMinigameRefs = Instantiate(GeneralMinigameCanvas).GetComponent<GeneralMinigameRefs>();
            generalMinigameRefs.MinigameNameText.text = MinigameName;
            Destroy(GeneralMinigameCanvas);
        }

        public void WinMinigame()
        {
            succeed = true;
            FinishMinigame();
            Destroy(generalMinigameRefs.gameObject);
        }

        public void FailMinigame()
        {
            succeed = false;
            FinishMinigame();
            Destroy(generalMinigameRefs.gameObject);
        }
    }
}
