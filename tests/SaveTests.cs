/*
 * Checks a save round trip on DataContainer without starting the host. Values are saved to a
 * test-owned file, overwritten in memory, then read back.
 */
using System;
using System.IO;
using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests
{
    [Fact]
    public void NewSaveIsReadBackAfterSaveGame()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", file);
        PlayerPrefs.Reload();

        DataContainer.RetrieveSavedData();
        DataContainer.PlayerName = "Mira";
        DataContainer.Area = Scenes.Church;
        DataContainer.BGMVolume = 0.4f;
        DataContainer.DataVariablesDictionary[DataVariables.spiderQueenAlly] = true;
        DataContainer.SaveGame(true);

        PlayerPrefs.Reload();
        // Overwriting the fields in memory makes the asserts depend on RetrieveSavedData reading
        // the file.
        DataContainer.PlayerName = "";
        DataContainer.Area = Scenes.DarkDungeon;
        DataContainer.RetrieveSavedData();

        Assert.Equal("Mira", DataContainer.PlayerName);
        Assert.Equal(Scenes.Church, DataContainer.Area);
        Assert.Equal(0.4f, DataContainer.BGMVolume);
        Assert.True(DataContainer.DataVariablesDictionary[DataVariables.spiderQueenAlly]);
        Assert.Contains("\"playername\": \"Mira\"", File.ReadAllText(file));
    }
}
