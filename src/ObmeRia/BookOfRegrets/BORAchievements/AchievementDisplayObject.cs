/*
 * Holds the scene references for one achievement entry: its image, name and description texts,
 * lock object, order value and the BORAchievement it shows, with no behaviour of its own.
 */
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.BORAchievements;

namespace ObmeRia.BookOfRegrets.BORAchievements
{
	public class AchievementDisplayObject : UnityEngine.MonoBehaviour
	{
		public UnityEngine.UI.Image AchievementImage;
		public UnityEngine.UI.Text AchievementNameText;
		public UnityEngine.UI.Text AchievementDescriptionText;
		public UnityEngine.GameObject AchievementLock;
		public int AchievementOrder;
		public BORAchievement AssociatedBORAchievement;
	}//End AchievementDisplayObject
}//End ObmeRia.BookOfRegrets.BORAchievements
