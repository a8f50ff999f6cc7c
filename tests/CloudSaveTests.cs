using System;
using System.IO;
using ObmeRia.BookOfRegrets.Localizing;
using Xunit;
using static SceneHelper;

/// <summary>The title's cloud saves, on the Google Play Games stand-in's saved games.</summary>
public class CloudSaveTests
{
    public CloudSaveTests() => Environment.SetEnvironmentVariable("SAVEDGAMES_PATH", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));

    [Fact]
    public void UploadThenDownloadAndConfirmRestoresASaveChangedInBetween()
    {
        NewSave();
        Run("call TitleScreenAnimatorFunctions OpenPopUp CloudSavePanel", "call GoogleSpecialFunctions UploadSave",
            "call TitleScreenAnimatorFunctions ClosePopUpCloudSave",
            "call TitleScreenAnimatorFunctions OpenChangeNamePanel", "set ChangePlayerNameInputField Nova", "call TitleScreenAnimatorFunctions ChangePlayerName");
        Assert.Contains("Text: Nova", Run("show PlayerNameStat"));

        Run("call TitleScreenAnimatorFunctions OpenPopUp CloudSavePanel", "call GoogleSpecialFunctions DownloadSave");
        Assert.True(Active("ConfirmOverwriteSavePanel"));
        Run("call TitleScreenAnimatorFunctions ConfirmOverwriteSave", "wait 0.1");
        Assert.Contains("Text: Mira", Run("show PlayerNameStat"));
    }

    [Fact]
    public void ADownloadWithNothingUploadedReportsAnError()
    {
        NewSave();
        Run("call TitleScreenAnimatorFunctions OpenPopUp CloudSavePanel", "call GoogleSpecialFunctions DownloadSave");
        Assert.Equal(Localization.GeneralError, Text("ErrorInfoText"));
        Assert.False(Active("ConfirmOverwriteSavePanel"));
    }
}
