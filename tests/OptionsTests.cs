/*
 * Tests the options panels of the title and of the areas. Each test writes a new save, sometimes
 * changes it, opens a panel with animator-function calls, then drives toggles and sliders with set
 * commands. Results are read from the show output of named objects, from the static fields of
 * DataContainer and GameSettings, and once from the save file on disk. GameSettings fields are
 * static, so they outlive a test, and FreshStart does not reset menus or the controller switch.
 * The tests that change those two reset them at their end.
 */
using System.IO;
using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static SceneHelper;

/// <summary>The options of the title and the areas, and the captions, played through the example's scenes.</summary>
public class OptionsTests
{
    /// <summary>
    /// Opens the in-area menu, then the options pop-up inside it, as a player reaches it from an
    /// area.
    /// </summary>
    static void OpenAreaOptions() => Run("call AnimatorFunctions OpenMenu", "call AnimatorFunctions OpenPopUp OptionsPanel");

    [Fact]
    public void Job10CaptionsFlashOnSimulatedTime()
    {
        NewSave();
        // Right after the title loading ends, the flash animator shows no Flash parameter. After
        // 36 seconds of simulated time it shows the trigger. The wait can be simulated because
        // FreshStart turns the host's real-time clock off.
        Assert.DoesNotContain("Flash=", Run("call TitleLoadingAndSetUp EndTitleLoading", "show randomFlashAnimator"));
        Assert.Contains("Flash=trigger", Run("wait 36", "show randomFlashAnimator"));
    }

    [Fact]
    public void Job11AVolumeSliderSetsTheSourceAndTheSaveKeepsIt()
    {
        // NewSave returns this test's own save file, which is read at the end to check that the
        // new volume was written.
        string file = NewSave(change: () => DataContainer.BGMVolume = 0.7f);
        EnterArea();
        OpenAreaOptions();
        // The saved volume 0.7 shows on the slider as 7, so the slider works in tenths.
        Assert.Contains("Slider: 7", Run("show BGMSlider"));
        // Setting the slider to 4 gives 0.4, and the value reaches both DataContainer and the
        // area's audio source before any save.
        Run("set BGMSlider 4");
        Assert.Equal(0.4f, DataContainer.BGMVolume);
        Assert.Contains("volume 0.4", Run("show AreaAudio"));
        // The file holds the new volume only after SaveGame is called.
        Run("call SettingsHandler SaveGame");
        Assert.Contains("\"bgmvolume\": 0.4", File.ReadAllText(file));
    }

    [Fact]
    public void Job11TheTitleVoiceSliderSetsTheVoiceListWithNoSingleVoiceSource()
    {
        NewSave();
        var audio = Get<TitleAudioHandler>("TitleAudioHandler");
        // With the single voice source removed, the slider can reach a voice only through
        // VoiceList, so 3 must arrive as 0.3 on the added source.
        audio.VoiceAudio = null;
        audio.VoiceList.Add(new GameObject("TitleVoice").AddComponent<AudioSource>());
        Run("call TitleScreenAnimatorFunctions OpenPopUp OptionsPanel", "set VoiceSlider 3");
        Assert.Equal(0.3f, audio.VoiceList[0].volume);
    }

    [Fact]
    public void Job12TheControlTypeAndIconSetTogglesChangeTheButtonIcons()
    {
        // In touch mode the controller icon image is hidden. Choosing Keyboard shows its key icon.
        NewSave(change: () => DataContainer.ControlType = ControlTypes.TouchMode);
        EnterArea();
        OpenAreaOptions();
        Assert.False(Active("TopLeftControllerImage"));
        Run("set KeyboardToggle true");
        Assert.Equal(ControlTypes.Keyboard, DataContainer.ControlType);
        Assert.Contains("Image: key_L", Run("show TopLeftControllerImage"));
        // Choosing Controller with icon set B switches the same image to the PlayStation L1
        // sprite.
        Run("set ControllerToggle true", "set IconSetBToggle true");
        Assert.Contains("Image: ps_L1_button", Run("show TopLeftControllerImage"));
        // Puts the icon set and the control type back to A and touch before the test ends.
        Run("set IconSetAToggle true", "set TouchToggle true");
    }

    [Fact]
    public void TheMenusToggleShowsTheChoiceMadeInAnEarlierArea()
    {
        NewSave();
        EnterArea();
        OpenAreaOptions();
        // Menus are switched off in one area and another scene is loaded. The toggle there must
        // show the earlier choice.
        Run("set MenusOffToggle true", "load DarkDungeon", "wait 1");
        OpenAreaOptions();
        Assert.Contains("Toggle: True", Run("show MenusOffToggle"));
        Assert.False(GameSettings.menus);
        // GameSettings.menus is static and FreshStart leaves it alone, so it is restored here.
        GameSettings.menus = true;
    }

    [Fact]
    public void Job13JapaneseRelocalizesTheTitleAndEnglishBringsItBack()
    {
        NewSave();
        Run("call TitleLoadingAndSetUp EndTitleLoading", "call TitleScreenAnimatorFunctions OpenPopUp OptionsPanel", "set JapaneseToggle true");
        Assert.Equal(Languages.Japanese, DataContainer.Language);
        Assert.Contains("OptionsButtonText: 設定", Run("show"));
        Run("set FrenchToggle true");   // French's case assigns nothing, so the texts stay
        Assert.Contains("OptionsButtonText: 設定", Run("show"));
        Run("set EnglishToggle true");
        Assert.Contains("OptionsButtonText: Options", Run("show"));
    }

    [Fact]
    public void Job14AControllerIsDetectedOnce()
    {
        NewSave(change: () => DataContainer.ControlType = ControlTypes.TouchMode);
        EnterArea();
        // A joystick axis of 0.4 alone does not trigger detection. Only the ControllerCheck press
        // below does.
        Run("call AnimatorFunctions OpenMenu", "axis ControllerCheckJoystick 0.4", "wait 0.1");
        Assert.DoesNotContain("EnterPopIn", Run("show ControllerDetectedAnimator"));
        Run("press ControllerCheck", "wait 0.1");
        Assert.Contains("EnterPopIn=True", Run("show ControllerDetectedAnimator"));
        Assert.Equal(ControlTypes.Controller, DataContainer.ControlType);
        // Detection also moves the UI selection to the open menu's items button.
        Assert.Equal("ItemsButton", EventSystem.current.currentSelectedGameObject.name);

        Run("call AnimatorFunctions OpenPopUp OptionsPanel");
        Assert.Contains("Toggle: True", Run("show ControllerToggle"));
        // After switching back to touch, another ControllerCheck press must not switch to
        // controller again.
        Run("set TouchToggle true", "press ControllerCheck", "wait 0.1", "axis ControllerCheckJoystick 0");
        Assert.Equal(ControlTypes.TouchMode, GameSettings.controlType);
        // FreshStart leaves this static flag set, so it is cleared here, which lets later tests
        // detect a controller.
        GameSettings.alreadySwitchedToController = false;
    }
}
