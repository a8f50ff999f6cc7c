/*
 * Plays the credits as a timed sequence of panels once the area-load event fires. Panels run in
 * list order: activate, wait 1.25 s, fade in, hold for the panel's TimeDisplayed, fade out, wait 1
 * s, deactivate. After the last panel it sets the seen-credits flag, which CreditsScreen needs
 * before it allows skipping, then saves and loads the start scene two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ObmeRia.BookOfRegrets.Data;

namespace ObmeRia.BookOfRegrets.Credits
{
    public class CreditsProgressor : MonoBehaviour
    {
        // List
        public List<CreditsPanel> CreditsPanels;

        // Constants
        public const float STANDARD_FADE_IN_TIME = 1.25f;
        public const float STANDARD_FADE_OUT_TIME = 1f;

        private int totalCreditsPanels;

        void Awake()
        {
            // The count is cached once, so panels added to the list after Awake are never shown.
            totalCreditsPanels = CreditsPanels.Count;
        }

        void OnEnable()
        {
            EventManager.onAreaLoadCompleted += StartDisplayCreditsPanels;
        }

        void OnDisable()
        {
            EventManager.onAreaLoadCompleted -= StartDisplayCreditsPanels;
        }

        void StartDisplayCreditsPanels()
        {
            StartCoroutine(DisplayCreditsPanels());
        }

        IEnumerator DisplayCreditsPanels()
        {
            // Two panels with TimeDisplayed 5 take 2 × (1.25 + 5 + 1) = 14.5 seconds before the
            // save.
            for (int i = 0; i < totalCreditsPanels;)
            {
                CreditsPanels[i].gameObject.SetActive(true);
                yield return new WaitForSeconds(STANDARD_FADE_IN_TIME);

                CreditsPanels[i].FadeInAnimation();
                yield return new WaitForSeconds(CreditsPanels[i].TimeDisplayed);

                CreditsPanels[i].FadeOutAnimation();
                yield return new WaitForSeconds(STANDARD_FADE_OUT_TIME);

                CreditsPanels[i].gameObject.SetActive(false);
                i++;
            }

            DataContainer.SeenCredits = true;
            DataContainer.SaveGame(true);

            yield return new WaitForSeconds(2f);
            Application.LoadLevel(Scenes.StartScene.ToString());
        }
    }
}
