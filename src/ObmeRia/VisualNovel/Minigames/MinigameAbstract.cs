using UnityEngine;

namespace ObmeRia.VisualNovel.Minigames
{
    public abstract class MinigameAbstract : MonoBehaviour
    {
        public const string ACCESSIBLE = "Accessible";
        public const string MENU = "Menu";
        public const string LOG = "Log";
        public const string POPUP = "PopUp";

        public GameObject dialogueBlockSuccess;
        public GameObject dialogueBlockFailure;

        protected GameObject dialogueContainer;
        protected Animator mainCanvasAnimator;

        // Do whatever you need to do in LoadMinigameData(), set succeed to true for success dialogue to play, false for fail dialogue.
        protected bool succeed;

        /// <summary>
        /// Loads the minigame with all the variables that you will set to make this work. Behind the scenes, StartMinigame() will set up
        /// the target dialogue blocks to go to and some values, then call LoadMinigameData() for you. So you can just fill all your game and
        /// graphics data there and then at the end you will set succeed to true or false.
        /// StartMinigame() does:
        /// -Set dialogueContainer
        /// -Set mainCanvasAnimator
        /// -Calls LoadMinigameData() for you.
        /// -Set mainCanvasAnimator's Popup, Menu, and Accessible values to false
        /// FinishMinigame() does:
        /// -Set mainCanvasAnimator Accessible to true
        /// -Goes to dialogue that's set for succeed or for fail.
        /// -Destroys this prefab.
        /// </summary>
        public abstract void LoadMinigameData();

        /// <summary>
        /// Public and virtual so that other components can start the minigame.
        /// </summary>
        public virtual void StartMinigame()
        {
            // Lookups by scene object name. They are done once and kept for later calls.
            if (dialogueContainer == null)
            {
                dialogueContainer = GameObject.Find("DialogueContainer");
            }

            if (mainCanvasAnimator == null)
            {
                mainCanvasAnimator = GameObject.Find("MainCanvas").GetComponent<Animator>();
            }

            // The canvas flags are cleared after LoadMinigameData has already started its work.
            LoadMinigameData();

            mainCanvasAnimator.SetBool(POPUP, false);
            mainCanvasAnimator.SetBool(MENU, false);
            mainCanvasAnimator.SetBool(ACCESSIBLE, false);
        }

        public virtual void FinishMinigame()
        {
            mainCanvasAnimator.SetBool(ACCESSIBLE, true);

            if (succeed)
            {
                GoToNewDialogueBlock(dialogueBlockSuccess);
            }
            else
            {
                GoToNewDialogueBlock(dialogueBlockFailure);
            }

            // Returns the game to the normal state, notifies listeners, then removes this minigame
            // object.
            GameState.state = GameState.States.Normal;
            EventManager.RaiseMinigameComplete();
            Destroy(gameObject);
        }

        public void GoToNewDialogueBlock(GameObject goToDialogueBlock)
        {
            // Assumes the container's first child is the dialogue box on screen now. It is
            // replaced by the chosen block.
            Transform currentBox = dialogueContainer.transform.GetChild(0);
            Destroy(currentBox.gameObject);

            GameObject newBox = Instantiate(goToDialogueBlock);
            newBox.transform.SetParent(dialogueContainer.transform, false);
        }
    }
}
