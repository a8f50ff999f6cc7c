/*
 * On Awake, pairs dialogueBlocks with conditionList by index. The first block whose conditions
 * pass is cloned under dialogueContainer. If none pass, the last block is cloned instead, so at
 * most one block is instantiated.
 */
using System.Collections.Generic;
using UnityEngine;
using ObmeRia.VisualNovel.TextProgression;

namespace ObmeRia.VisualNovel.Dialogues
{
    public class LoadFirstDialogueBlock : MonoBehaviour
    {
        public GameObject dialogueContainer; //this keeps track of where blocks are, we add to this container
       
        public List<DialogueBlock> dialogueBlocks;
        public List<ConditionList> conditionList;

        private bool loadedDialogueBlockInList = false;

        void Awake()
        {
            // Index i links a block to its conditions, so lists of different lengths stop the load
            // before anything is cloned.
            if (dialogueBlocks.Count != conditionList.Count)
            {
                Debug.Log("<color=red><b>Number of Dialogue Blocks does not match number of Condition Lists.</b></color>");
                return;
            }

            for (int i = 0; i < dialogueBlocks.Count; i++)
            {
                // A null condition list skips its block. That block can then load only through the
                // fallback, and only if it is last.
                if (conditionList[i] == null)
                {
                    Debug.Log("<color=red><b>Trying to instantiate null condition list.</b></color>");
                    continue;
                }

                if (conditionList[i].ConditionsPass())
                {
                    GameObject clone = Object.Instantiate(dialogueBlocks[i].gameObject);
                    // Passing false keeps the prefab's local position, rotation and scale relative
                    // to the container.
                    clone.transform.SetParent(dialogueContainer.transform, false);
                    loadedDialogueBlockInList = true;
                    break;
                }
            }

            // When no block was chosen and the list is not empty, the last block serves as the
            // default.
            if (!loadedDialogueBlockInList && dialogueBlocks.Count != 0)
            {
                Debug.Log("<color=red><b>All conditions failed. Loading last block in list.</b></color>" + dialogueBlocks[dialogueBlocks.Count - 1].name);
                GameObject clone = Object.Instantiate(dialogueBlocks[dialogueBlocks.Count - 1].gameObject);
                clone.transform.SetParent(dialogueContainer.transform, false);
            }
            else if (!loadedDialogueBlockInList && dialogueBlocks.Count > 0)
            {
                Debug.Log("<color=red><b>Did not create Dialogue Block for unknown reasons.</b></color>");
            }
        }
    }
}
