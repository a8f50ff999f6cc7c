/*
 * Applies the stored volumes to the title screen's audio on Awake and changes them when a slider
 * reports a new value. BGM, each SFX source, the optional VoiceAudio and each VoiceList source
 * have their volume set directly.
 */
using System.Collections.Generic;
using UnityEngine;
using ObmeRia.BookOfRegrets.Data;
using static ObmeRia.BookOfRegrets.UIHelper.ChangeSliderValue;

public class TitleAudioHandler : AudioHandler
{
    public List<AudioSource> VoiceList;
    
    private void Awake()
    {
        // AudioListener.volume is global, so the master value scales every source in the scene on
        // top of each source's own volume.
        AudioListener.volume = DataContainer.MasterVolume;
        BGM.volume = DataContainer.BGMVolume;
        foreach(AudioSource audio in SFX)
        {
            audio.volume = DataContainer.SFXVolume;
        }
        // VoiceAudio is optional, here and in AlterVolume for Voice.
        if(VoiceAudio != null)
        {
            VoiceAudio.volume = DataContainer.VoiceVolume;
        }
        foreach(AudioSource audio in VoiceList)
        {
            audio.volume = DataContainer.VoiceVolume;
        }
    }
    
    /// <summary>
    /// Each case touches only the sources for its slider; an unlisted SliderInfo value changes
    /// nothing and only logs an error.
    /// </summary>
    public override void AlterVolume(SliderInfo soundType, float newVolume)
    {
        switch(soundType)
        {
            case SliderInfo.MasterVolume:
                AudioListener.volume = newVolume;
                break;
            case SliderInfo.BGM:
                BGM.volume = newVolume;
                break;
            case SliderInfo.SFX:
                foreach(AudioSource audio in SFX)
                {
                    audio.volume = newVolume;
                }
                break;
            case SliderInfo.Voice:
                if(VoiceAudio != null)
                {
                    VoiceAudio.volume = newVolume;
                }
                foreach(AudioSource audio in VoiceList)
                {
                    audio.volume = DataContainer.VoiceVolume;
                }
                break;
            default:
                Debug.Log("<color=red><b>Invalid slider info in TitleAudioHandler when trying to change sound</b></color>");
                break;
        }//End switch
    }//End AlterVolume()
}//End TitleAudioHandler
