/*
 * Achievement handling options: None (0) or CheckForUnlock (1).
 */
namespace ObmeRia.VisualNovel.Dialogues
{
	public enum AchievementCase
	{
		None,
		CheckForUnlock
	}
}
