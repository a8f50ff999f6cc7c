using System;
using UnityEngine;

namespace ObmeRia.VisualNovel.Dialogues
{
    /// <summary>
    /// Holds data for a dialogue branch check
    /// </summary>
    [Serializable]
    public class Branch
    {
        /*
         *  COMPONENTS
         */

        public ConditionList conditionList;                     //The condition list to check for in the branch check. If null, we can just send to a different dialogue block.
        /// <summary>
        /// Instantiated by BranchList when this branch is the first to succeed.
        /// </summary>
        public GameObject goToDialogueBlock;                    //Goes to a new dialogue block prefab if the join has clearance

        /// <summary>
        /// Constructor for a new Branch instance
        /// </summary>
        public Branch()
        {
        }

        /// <summary>
        /// Returns true while the conditions succeed. Uses the condition list to determine if a condition is false in which case we return false...if every condition succeeds then
        /// we return true.
        /// </summary>
        /// <returns></returns>
        public bool BranchSucceeds()
        {
            // A null condition list always succeeds. In a BranchList such a branch acts as a
            // catch-all, and any branch after it is never reached.
            if (conditionList != null)
            {
                //Perform a conditions check for the branch
                if (conditionList.ConditionsPass())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
    }

}
