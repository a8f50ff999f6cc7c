/*
 * Animates the loading text while loading and ends the loading screen when EventManager reports
 * the area load completed, hiding the icon and text and setting the Loaded bool.
 */
using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using UnityEngine.UI;

public class LoadingScreenAnimatorFunctions : MonoBehaviour
{
    public Animator loadingAnimator;
    public Image BORLoadIcon;
    public Text loadingText;
    int numLoadingDots;

    void OnEnable()
    {
        EventManager.onAreaLoadCompleted += EndLoadingScreen;
    }

    void OnDisable()
    {
        EventManager.onAreaLoadCompleted -= EndLoadingScreen;
    }

    /// <summary>
    /// Cycles over four calls: the base text, then one, two and three dots; on the fourth call the
    /// counter wraps to 0, so the next call resets the text.
    /// </summary>
    public void TextDotIncrement()
    {
        if(numLoadingDots == 0)
        {
            loadingText.text = "Now Loading";
        }
        else
        {
            loadingText.text += ".";
        }
        numLoadingDots++;
        if (numLoadingDots > 3)
        {
            numLoadingDots = 0;
        }
    }

    void EndLoadingScreen()
    {
        BORLoadIcon.enabled = false;
        loadingText.enabled = false;
        loadingAnimator.SetBool("Loaded", true);
    }
}
