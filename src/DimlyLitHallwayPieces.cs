/// <summary>
/// The pieces of the Dimly-Lit Hallway map that conditions and the map check for.
/// </summary>
public enum DimlyLitHallwayPieces
{
    North, East, South, West, TortureChamberDoor, ChurchDoor, LabyrinthDoor, SpiderCrestWall, BrickWall, HidingSpot, ButcherAtPlayer, PlayerHiding, PlayerNotHiding, BORNote, PlayerBehindButcher
}
