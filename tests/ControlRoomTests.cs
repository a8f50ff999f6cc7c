/*
 * Tests the Control Room code panel by calling the panel canvas clone's button methods through
 * Run. PowerOn enters the area, presses Continue and switches the panel on. Code calls
 * PressNumberButton once per character and then waits 1.6 s for the code to be processed. The
 * tests read the panel's MessageText, the DataContainer flags and counters, and the dialogue line
 * the panel's outcome leads to.
 */
using System.Linq;
using ObmeRia.BookOfRegrets.Data;
using Xunit;
using static SceneHelper;

/// <summary>Job 28, the Control Room code panel, played through the example's Control Room.</summary>
public class ControlRoomTests
{
    /// <summary>
    /// This is the prefix of a "call" command: the method name and any argument follow after the
    /// trailing space.
    /// </summary>
    const string Panel = "call ControlRoomMinigameCanvas(Clone) ";

    /// <summary>Enters the Control Room, opens its panel and powers it on.</summary>
    static void PowerOn()
    {
        EnterArea("ControlRoom");
        Run("press Continue", "wait 0.1", Panel + "PressPowerButton", "wait 1.6");
    }

    /// <summary>Enters a code's digits and waits for it to be processed.</summary>
    static void Code(string code)
        => Run(code.Select(digit => Panel + "PressNumberButton " + digit).Append("wait 1.6").ToArray());

    [Fact]
    public void Job28AKnownCodeOpensItsThingAndWinsIntoItsBlock()
    {
        NewSave();
        PowerOn();
        Run(Panel + "PressNumberButton 3", Panel + "PressNumberButton 2", Panel + "PressNumberButton 1");
        // Each digit is reported as it is added, so after 3, 2, 1 the message names the last
        // digit.
        Assert.Equal("Adding: 1", Text("MessageText"));
        Run(Panel + "PressNumberButton 9", Panel + "PressNumberButton 5");   // locked while processing
        Assert.Equal("ERROR--CANNOT ADD NUMBER", Text("MessageText"));
        Run("wait 1.6");
        // After processing, the code's message shows and its data flag is set; 3.5 s later the
        // panel has closed into Normal state with the success line.
        Assert.Equal("Now opening door to Furnace.", Text("MessageText"));
        Assert.True(DataContainer.DataVariablesDictionary[DataVariables.panelThreeTwoOneNine]);
        Run("wait 3.5");
        Assert.Equal(GameState.States.Normal, GameState.state);
        Assert.Equal("Far below, the door to the Furnace grinds open.", Text("mainText"));
    }

    [Fact]
    public void AUsedCodeIsRefusedAndExitFails()
    {
        // Setting this flag in the save makes 1337 count as already used, so the panel refuses it
        // and stays in Minigame state.
        NewSave(change: () => DataContainer.DataVariablesDictionary[DataVariables.panelOneThreeThreeSeven] = true);
        PowerOn();
        Code("1337");
        Assert.Equal("Orb has already been removed.", Text("MessageText"));
        Assert.Equal(GameState.States.Minigame, GameState.state);
        Run(Panel + "PressBackspaceButton");   // the refused code was cleared
        Assert.Equal("Cannot remove from empty number.", Text("MessageText"));
        Run(Panel + "PressExitButton", "wait 1.5");
        Assert.Equal("Mira steps away from the panel.", Text("mainText"));
    }

    [Fact]
    public void ThreeWrongCodesEndInTheThreeFailsBlock()
    {
        NewSave();
        PowerOn();
        Code("1111");
        Assert.Equal("Incorrect input.", Text("MessageText"));
        Code("1111");
        Code("1111");
        // Each wrong code adds one to panelInputAttempts; at 3 the panel ends, and 3.5 s later the
        // three-fails line shows.
        Assert.Equal(3, DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.panelInputAttempts]);
        Run("wait 3.5");
        Assert.Equal("An alarm wails through the Control Room.", Text("mainText"));
    }
}
