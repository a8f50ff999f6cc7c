using UnityEngine;

namespace ObmeRia.VisualNovel.Dialogues
{
    /// <summary>
    /// The choices a dialogue line offers. Showing them belongs to the choices work (job 17).
    /// </summary>
    public class ChoiceList : MonoBehaviour
    {
        public void DisplayChoices()
        {
        }
    }
}
