/*
 * Binds one volume slider to one stored volume setting chosen by SliderData. Awake scales the
 * saved value up by MAX_VOLUME and puts it on the slider. SliderValueChanged shows the slider's
 * number, divides it back down, stores it in DataContainer and passes the same value and setting
 * to AudioController.AlterVolume. With MAX_VOLUME at 10, a stored 0.7 shows as 7, and moving the
 * slider to 4 stores 0.4. The two colour methods only swap the value text between cyan and white.
 */
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.BookOfRegrets.Data;

namespace ObmeRia.BookOfRegrets.UIHelper
{
    public class ChangeSliderValue : MonoBehaviour
    {
        #region Fields
        public enum SliderInfo
        {
            Default,
            MasterVolume,
            BGM,
            SFX,
            Voice
        }
        /// <summary>
        /// Chooses which stored volume this slider edits; Default matches no case, so such a slider
        /// is neither loaded in Awake nor saved, and only logs.
        /// </summary>
        public SliderInfo SliderData;
        public Slider ThisSlider;
        public Text SliderValueText;
        public AudioHandler AudioController;
        public readonly Color32 WHITE_COLOR = new Color32(255, 255, 255, 255);
        public readonly Color32 CYAN_COLOR = new Color32(0, 255, 255, 255);
        /// <summary>
        /// Scale between the slider's range and the stored volume: loading multiplies by it and
        /// saving divides by it, so both directions must see the same value.
        /// </summary>
        public float MAX_VOLUME = 10f;
        #endregion Fields

        #region Methods
        private void Awake()
        {
            // Falls back to a Slider on the same GameObject; every volume case below writes
            // ThisSlider.value, so one must be found.
            if (ThisSlider == null)
            {
                ThisSlider = GetComponent<Slider>();
            }

            switch (SliderData)
            {
                case SliderInfo.MasterVolume:
                    ThisSlider.value = DataContainer.MasterVolume * MAX_VOLUME;
                    break;
                case SliderInfo.BGM:
                    ThisSlider.value = DataContainer.BGMVolume * MAX_VOLUME;
                    break;
                case SliderInfo.SFX:
                    ThisSlider.value = DataContainer.SFXVolume * MAX_VOLUME;
                    break;
                case SliderInfo.Voice:
                    ThisSlider.value = DataContainer.VoiceVolume * MAX_VOLUME;
                    break;
                default:
                    Debug.Log("<color=red><b>Invalid slider info in DisplaySliderValue when trying to set values for sliders on awake.</b></color>");
                    break;
            }
        }

        /// <summary>
        /// Updates the label before saving; SliderValueText and AudioController are never looked up
        /// in code, so both must be assigned.
        /// </summary>
        public void SliderValueChanged()
        {
            SliderValueText.text = ThisSlider.value.ToString();
            SaveSliderChanges();
        }

        private void SaveSliderChanges()
        {
            float float_volume = 1f;

            switch (SliderData)
            {
                case SliderInfo.MasterVolume:
                    float_volume = ThisSlider.value / MAX_VOLUME;
                    DataContainer.MasterVolume = float_volume;
                    AudioController.AlterVolume(SliderData, float_volume);
                    break;
                case SliderInfo.BGM:
                    float_volume = ThisSlider.value / MAX_VOLUME;
                    DataContainer.BGMVolume = float_volume;
                    AudioController.AlterVolume(SliderData, float_volume);
                    break;
                case SliderInfo.SFX:
                    float_volume = ThisSlider.value / MAX_VOLUME;
                    DataContainer.SFXVolume = float_volume;
                    AudioController.AlterVolume(SliderData, float_volume);
                    break;
                case SliderInfo.Voice:
                    float_volume = (ThisSlider.value) / MAX_VOLUME;
                    DataContainer.VoiceVolume = float_volume;
                    AudioController.AlterVolume(SliderData, float_volume);
                    break;
                default:
                    Debug.Log("<color=red>Default/Invalid enum in saving slider value. Cannot save.</color>");
                    break;
            }
        }

        public void ChangeValueTextColor()
        {
            SliderValueText.color = CYAN_COLOR;
        }

        public void RevertValueTextColor()
        {
            SliderValueText.color = WHITE_COLOR;
        }
        #endregion Methods
    }
}
