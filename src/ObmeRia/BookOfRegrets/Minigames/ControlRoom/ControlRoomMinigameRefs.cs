using UnityEngine;

namespace ObmeRia.BookOfRegrets.Minigames.ControlRoom
{
    /// <summary>
    /// The Control Room code panel. Its behaviour belongs to the Control Room work (job 28).
    /// </summary>
    public class ControlRoomMinigameRefs : MonoBehaviour
    {
        public void SetUp()
        {
        }
    }
}
