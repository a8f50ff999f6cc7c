using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using Xunit;
using static SceneHelper;

/// <summary>A walk on the Dimly-Lit Hallway's map, played through the example's scene.</summary>
public class HallwayTests
{
    /// <summary>Map 1, entered from the Torture Chamber: * at its door (2,0), the butcher at (1,4).</summary>
    static void EnterHallway()
    {
        NewSave(change: () =>
        {
            PlayerPrefs.SetInt("dimlylithallwaymaptype", 1);   // rolled only for a new game
            DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.last_area] = 1;
        });
        EnterArea("DimlyLitHallway");
        Next();
    }

    /// <summary>Takes each choice, then plays its line and the hallway's check to the next choice.</summary>
    static void Go(params string[] choices)
    {
        foreach (string choice in choices)
        {
            Choose(choice);
            Run("wait 1.5");
            Next(2);
        }
    }

    static Vector2 Player => Get<RectTransform>("PlayerLocationIndicator").anchoredPosition;

    [Fact]
    public void Job31StepsGoOnlyWhereTheWayIsOpenUntilTheButcherIsMet()
    {
        EnterHallway();
        Assert.Equal(new[] { "Go east", "Go west" }, ShownChoices());   // north is a blocked cell, south the edge
        Assert.Equal(3, Player.x);
        Go("Go east");
        Assert.Equal(3 + 103, Player.x);
        Assert.Equal(-124, Player.y);
        Go("Go east", "Go north", "Go north");
        Choose("Go west");   // onto the butcher's cell
        Run("wait 1.5");
        Next();
        Assert.Equal("The butcher's cleaver finds Mira.", Text("mainText"));
    }

    [Fact]
    public void HidingCoversTheMapAndOffersOnlyToStayOrComeOut()
    {
        EnterHallway();
        Go("Go east", "Go east", "Go north", "Go north", "Go north", "Go north", "Hide");
        Assert.True(Active("MapCover"));
        Assert.Equal(new[] { "Stay hidden", "Come out" }, ShownChoices());
        Go("Come out");
        Assert.False(Active("MapCover"));
        Assert.Equal(new[] { "Go south", "Go west", "Hide" }, ShownChoices());
    }
}
