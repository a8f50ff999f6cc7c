/*
 * Hallway options: None (0), four directions (1–4), then three hiding states (5–7).
 */
namespace ObmeRia.VisualNovel.Dialogues
{
	public enum DimlyLitHallwayCase
	{
		None,
		PlayerNorth,
		PlayerEast,
		PlayerSouth,
		PlayerWest,
		PlayerHide,
		PlayerExitHide,
		PlayerRemainHidden
	}
}
