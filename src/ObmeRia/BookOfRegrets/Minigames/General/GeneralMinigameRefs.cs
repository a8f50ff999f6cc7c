/*
 * Holds the general minigame canvas references: success and fail buttons plus the name label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObmeRia.BookOfRegrets.Minigames.General
{    
    public class GeneralMinigameRefs : MonoBehaviour
    {
        public Button SuccessButton;
        public Button FailButton;
        public Text MinigameNameText;
    }
}
