using System;
using System.Linq;
using ObmeRia.BookOfRegrets.UIHelper;
using UnityEngine;
using UnityEngine.UI;
using static ObmeRia.BookOfRegrets.UIHelper.ChangeToggleValue;

public static partial class SceneBuilders
{
    /// <summary>
    /// The options panel of the title and of every area: the volume sliders, which set the sources
    /// through the scene's audio handler, and the toggle groups of voice, control type, icon set,
    /// menus and language, whose toggles the platform controller also holds where it names them.
    /// A language toggle re-fills the scene's texts after it stores the language.
    /// </summary>
    static void BuildOptions(GameObject panel, AudioHandler audio, MonoBehaviour platform, Action relocalize)
    {
        string[] sliders = { "MasterVolumeSlider", "BGMSlider", "SFXSlider", "VoiceSlider" };
        for (int i = 0; i < sliders.Length; i++)
        {
            var slider = Make(sliders[i], panel, typeof(Slider)).GetComponent<Slider>();
            var change = slider.gameObject.AddComponent<ChangeSliderValue>();
            change.SliderData = (ChangeSliderValue.SliderInfo)(i + 1);
            change.ThisSlider = slider;
            change.SliderValueText = Make(sliders[i] + "Value", slider.gameObject, typeof(Text)).GetComponent<Text>();
            change.AudioController = audio;
            slider.maxValue = change.MAX_VOLUME;
            slider.onValueChanged.AddListener(value => change.SliderValueChanged());
            platform.GetType().GetField(sliders[i])?.SetValue(platform, slider);
        }
        var groups = new[]
        {
            (ToggleInfo.Voice, new[] { "VoiceOnToggle", "VoiceOffToggle" }),
            (ToggleInfo.ControlType, new[] { "TouchToggle", "MouseToggle", "KeyboardToggle", "ControllerToggle" }),
            (ToggleInfo.IconSet, new[] { "IconSetAToggle", "IconSetBToggle" }),
            (ToggleInfo.Menus, new[] { "MenusOnToggle", "MenusOffToggle" }),
            (ToggleInfo.Language, Enum.GetNames(typeof(Languages)).Select(language => language + "Toggle").ToArray()),
        };
        foreach (var (data, names) in groups)
        {
            var group = Make(data + "Toggles", panel, typeof(ToggleGroup)).GetComponent<ToggleGroup>();
            for (int i = 0; i < names.Length; i++)
            {
                var toggle = OptionToggle(Make(names[i], group.gameObject), group, data, i + 1);
                platform.GetType().GetField(names[i])?.SetValue(platform, toggle);
                if (data == ToggleInfo.Language) toggle.onValueChanged.AddListener(on => relocalize());
            }
        }
    }

    /// <summary>A toggle of an options group that stores its choice on every change, as the scene wires it.</summary>
    static Toggle OptionToggle(GameObject go, ToggleGroup group, ToggleInfo data, int number)
    {
        var toggle = go.AddComponent<Toggle>();
        var change = go.AddComponent<ChangeToggleValue>();
        change.ToggleData = data;
        change.ToggleNumber = (ToggleOption)number;
        change.ThisToggle = toggle;
        toggle.group = group;
        toggle.onValueChanged.AddListener(on => change.SaveToggleChanges());
        return toggle;
    }
}
