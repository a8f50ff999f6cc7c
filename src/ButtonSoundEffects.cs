/*
 * Plays UI button sounds: a highlight clip when selected, skipped in touch mode, and a press clip,
 * which first stops the highlight clip if it is still playing.
 */
using UnityEngine;

public class ButtonSoundEffects : MonoBehaviour
{
    public AudioSource HighlightedAudio;
    public AudioSource PressedAudio;

    public void SelectObject()
    {
        if (GameSettings.controlType != ControlTypes.TouchMode && HighlightedAudio != null)
        {
            HighlightedAudio.Play();
        }
    }

    public void PressObject()
    {
        if (PressedAudio != null)
        {
            if (HighlightedAudio != null && HighlightedAudio.isPlaying)
            {
                HighlightedAudio.Stop();
            }
            PressedAudio.Play();
        }
    }
}
