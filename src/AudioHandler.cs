using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using System.Collections.Generic; // list
using ObmeRia.BookOfRegrets.UIHelper; //slider types

/// <summary>
/// Audio handler is used to handle all of a scene's audio/volume changes.
/// Classes that inherit from this can customize volume/fade depending on needs.
/// </summary>
public class AudioHandler : MonoBehaviour
{
    //some sfx like torches are super loud, so multiply volume by this amount to compensate.
    public const float AUDIO_MULTIPLER = 10f;

	/// <summary>
	/// BGM, each SFX source and VoiceAudio are all read in Awake without a null check, so each must
	/// be assigned.
	/// </summary>
	public AudioSource BGM; 
	public List<AudioSource> SFX; //sometimes there are multiple sfx sources
	public AudioSource VoiceAudio;

    /// <summary>
    /// Starts each source at the saved volume for its channel. Master volume goes on the global
    /// AudioListener, so it also affects sources outside this handler.
    /// </summary>
    void Awake() 
	{
		AudioListener.volume = DataContainer.MasterVolume;

		BGM.volume = DataContainer.BGMVolume;

		foreach (AudioSource sfx in SFX)
		{
			sfx.volume = DataContainer.SFXVolume;
		}

		VoiceAudio.volume = DataContainer.VoiceVolume;
    }

    /// <summary>
    /// Altering the volume at a slider value.
    /// </summary>
    /// <param name="soundType">type sound to change</param>
    /// <param name="newVolume">value of slider</param>
    public virtual void AlterVolume(ChangeSliderValue.SliderInfo soundType, float newVolume)
    {
        switch (soundType)
        {
            case ChangeSliderValue.SliderInfo.MasterVolume:
                AudioListener.volume = newVolume;
                break;
            case ChangeSliderValue.SliderInfo.BGM:
                BGM.volume = newVolume;
                break;
            case ChangeSliderValue.SliderInfo.SFX:
                // Every SFX source gets the same value, so differences set per source in the scene
                // are lost.
                foreach (AudioSource sfx in SFX)
                {
                    sfx.volume = newVolume;
                }
                break;
            case ChangeSliderValue.SliderInfo.Voice:
                VoiceAudio.volume = newVolume;
                break;
            default:
                Debug.Log("<color=red><b>Invalid slider info in AudioHandler when trying to change sound</b></color>"); 
                break;
        }
    }
}
