using System.Collections.Generic;
using UnityEngine;

namespace ObmeRia.VisualNovel.Dialogues
{
    /// <summary>
    /// Container class for a list of branches that we need to check for before moving to a new dialogue block.
    /// </summary>
    public class BranchList : MonoBehaviour
    {
        /*
         *  COMPONENTS
         */
        public List<Branch> branchList;                                     //The list of branches to check.
        /// <summary>
        /// Static, so it is shared by every BranchList. It is looked up once and reused until the
        /// object is destroyed, when Unity's null check makes it null again.
        /// </summary>
        private static GameObject dialogueContainer;                        //Used to hold dialogue blocks as instantiated.


        private void Awake()
        {
            if (dialogueContainer == null)
            {
                // GameObject.Find only returns active objects and gives null if none is named this
                // way.
                dialogueContainer = GameObject.Find("DialogueContainer");
            }
        }

        /// <summary>
        /// Performs the branching list check.
        /// <para> Any branch that succeeds will change the dialogue block to the approriate dialogue load.</para>
        /// <returns> Did we instantiate a new dialogue block?</returns>
        /// </summary>
        public bool PerformBranching()
        {
            // Order matters. The first branch that succeeds wins and later ones are never checked.
            // An empty list places nothing and returns false.
            for (int i = 0; i < branchList.Count; i++)
            {
                if (branchList[i].BranchSucceeds())
                {
                    GoToNewDialogueBlock(branchList[i]);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Places the proper dialogue block based on the branch conditions check.
        /// <para> Called from within this script only.</para>
        /// </summary>
        /// <param name="currentBranch">The branch whose dialogue block is placed</param>
        void GoToNewDialogueBlock(Branch currentBranch)
        {
            //Another failsafe in case we lose the dialogue container gameObject reference.
            if (dialogueContainer == null)
            {
                dialogueContainer = GameObject.Find("DialogueContainer");
            }

            //Instantiate the new dialogue block from the Branch class and send it to the dialogue container
            GameObject newDialogueBlock = Instantiate(currentBranch.goToDialogueBlock);
            // Passing false keeps the prefab's local position, rotation and scale under the
            // container instead of preserving world placement.
            newDialogueBlock.transform.SetParent(dialogueContainer.transform, false);
        }
    }
}
