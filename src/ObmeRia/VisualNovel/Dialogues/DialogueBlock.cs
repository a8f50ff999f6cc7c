using System.Collections.Generic;
using ObmeRia.VisualNovel.TextProgression;
using UnityEngine;

namespace ObmeRia.VisualNovel.Dialogues
{
    //a Dialogue Block is a bunch of dialogue x/ conditions. They can be used in a list of dialogue blocks.
    public class DialogueBlock : MonoBehaviour
    {
        public string dialogueBlockIdentifier;

        public Dialogue initialDialogue;

        public List<Dialogue> dialogues;
        
        //on awake set text progression to the initial dialogue, i.e at any dialogue block, you begin in initialDialogue
        void Awake()
        {
            // Every new block resets the shared current dialogue, so the block instantiated last
            // decides where text progression starts.
            TextProgressor.currentDialogue = initialDialogue;
            // Awake on initialDialogue may not have run yet, so the localized text is filled here
            // as well.
            initialDialogue.GetLocalizedText(); //ensure proper language is set up
        }
    }
}
