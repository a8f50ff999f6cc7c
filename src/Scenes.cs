/// <summary>
/// The game's scenes. The ordinal is saved as last_area, so the order stays.
/// </summary>
public enum Scenes
{
    DarkDungeon, TortureChamber, Waterfall, DimlyLitHallway, Church, Attic, Labyrinth, ControlRoom, Furnace, Fields, Fields2, HiddenRoom, StartScene, Credits
}
