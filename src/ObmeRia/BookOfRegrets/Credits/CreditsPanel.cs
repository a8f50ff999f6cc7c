/*
 * Wraps one credits panel's Animator, so callers fade it in and out by firing its Enter and Exit
 * triggers. TimeDisplayed sets how long CreditsProgressor holds the panel between the two.
 */
using UnityEngine;

namespace ObmeRia.BookOfRegrets.Credits
{
    public class CreditsPanel : MonoBehaviour
    {
        // For Triggers
        private const string ENTER = "Enter";
        private const string EXIT = "Exit";

        // Unity Editor Information
        public float TimeDisplayed;

        // Inner Workings
        private Animator CreditsPanelAnimator;

        void Awake()
        {
            // The Animator must sit on the same GameObject. It is fetched here, so the fade
            // methods work only after Awake has run.
            CreditsPanelAnimator = this.gameObject.GetComponent<Animator>();
        }

        public void FadeInAnimation()
        {
            CreditsPanelAnimator.SetTrigger(ENTER);
        }

        public void FadeOutAnimation()
        {
            CreditsPanelAnimator.SetTrigger(EXIT);
        }
    }
}
