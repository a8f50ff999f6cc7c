using UnityEngine;

/// <summary>
/// A script that fades an audio source in and out.
/// </summary>
public interface IAudioFade
{
    void FadeIn(AudioSource audio);
    void FadeOut(AudioSource audio);
}
