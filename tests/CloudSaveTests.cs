/*
 * Checks the title's cloud save round trip, and a download when nothing has been uploaded. The
 * first test uploads a save under German culture, renames the player, cuts the last field from the
 * cloud file, then downloads under US culture and confirms. It expects the uploaded name and
 * volume back.
 */
using System;
using System.Globalization;
using System.IO;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Localizing;
using Xunit;
using static SceneHelper;

/// <summary>The title's cloud saves, on the Google Play Games stand-in's saved games.</summary>
public class CloudSaveTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test points the saved games at its own
    /// random directory under the temp folder.
    /// </summary>
    public CloudSaveTests() => Environment.SetEnvironmentVariable("SAVEDGAMES_PATH", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));

    /// <summary>
    /// The save is uploaded on a device with comma decimals and downloaded on one with period
    /// decimals, and it lacks its last field, as a save from before the last key existed.
    /// </summary>
    [Fact]
    public void UploadThenDownloadAndConfirmRestoresASaveChangedInBetween()
    {
        NewSave(change: () => DataContainer.MasterVolume = 0.5f);
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            // German formatting writes 0.5 as "0,5". The later read under en-US still has to give
            // back 0.5, which the final assertion checks.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Run("call TitleScreenAnimatorFunctions OpenPopUp CloudSavePanel", "call GoogleSpecialFunctions UploadSave",
                "call TitleScreenAnimatorFunctions ClosePopUpCloudSave",
                "call TitleScreenAnimatorFunctions OpenChangeNamePanel", "set ChangePlayerNameInputField Nova", "call TitleScreenAnimatorFunctions ChangePlayerName");
            Assert.Contains("Text: Nova", Run("show PlayerNameStat"));
            string cloud = Path.Combine(Environment.GetEnvironmentVariable("SAVEDGAMES_PATH"), GoogleSpecialFunctions.CLOUD_SAVE_NAME);
            string save = File.ReadAllText(cloud);
            // The search starts at Length-2, which skips a trailing ';'. For "a;b;c;" the result
            // is "a;b;": the last field goes but its separator stays.
            File.WriteAllText(cloud, save.Substring(0, save.LastIndexOf(';', save.Length - 2) + 1));

            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Run("call TitleScreenAnimatorFunctions OpenPopUp CloudSavePanel", "call GoogleSpecialFunctions DownloadSave");
            Assert.True(Active("ConfirmOverwriteSavePanel"));
            Run("call TitleScreenAnimatorFunctions ConfirmOverwriteSave", "wait 0.1");
        }
        finally { CultureInfo.CurrentCulture = culture; }
        // Nova, set after the upload, is replaced by the downloaded Mira.
        Assert.Contains("Text: Mira", Run("show PlayerNameStat"));
        Assert.Equal(0.5f, DataContainer.MasterVolume);
    }

    [Fact]
    public void ADownloadWithNothingUploadedReportsAnError()
    {
        NewSave();
        Run("call TitleScreenAnimatorFunctions OpenPopUp CloudSavePanel", "call GoogleSpecialFunctions DownloadSave");
        // With no cloud file in the fresh directory, the error text appears and no overwrite
        // confirmation is offered.
        Assert.Equal(Localization.GeneralError, Text("ErrorInfoText"));
        Assert.False(Active("ConfirmOverwriteSavePanel"));
    }
}
