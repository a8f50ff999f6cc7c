/*
 * Each Condition runs one check chosen by conditionType, handing off to DataContainer,
 * DimlyLitHallwayMap or a local random roll. ConditionList joins the results of its Condition
 * entries in one of two ways: any one passing (typeOr) or all of them passing. Only the fields
 * that match the selected conditionType are read, and the rest are ignored.
 */
using UnityEngine;
using System.Collections.Generic; 

namespace ObmeRia.VisualNovel.Dialogues
{
    [System.Serializable]
    public class Condition
    {
        public ConditionTypes conditionType;

        //bool
        public BookOfRegrets.Data.DataVariables dataVariable;

        //int
        public BookOfRegrets.Data.DataVariableIntegers dataVariableInteger;

        //specialBool
        public BookOfRegrets.Data.SpecialDataVariables specialDataVariable;

        public BookOfRegrets.ItemData.Items mustHaveItem; //if using itemCheck

        /// <summary>
        /// Read only by BoolCheck, ItemCheck and SpecialBoolCheck, which hand it to DataContainer
        /// along with the flag or item.
        /// </summary>
        public bool desiredReturnType = true; //false for opposite (desiredReturn=false will be true if FlagFalse)
        /// <summary>
        /// The value the three IntCheck types compare against, and also the argument passed for
        /// GameClears.
        /// </summary>
        public int checkInt; //int to compare
        /// <summary>
        /// The roll is 0 to 99, so 10 passes on rolls 0 to 9 (10 of 100 outcomes). A value of 0 or
        /// less never passes, and 100 or more always passes.
        /// </summary>
        public int randomSpawnChance; //if using random condition type, int to represent chance/100 (10 = 10%)

        public DimlyLitHallwayPieces dimlyLitHallwayPiece;

        public bool ConditionPasses()
        {
            switch (conditionType)
            {
                case ConditionTypes.BoolCheck:
                    return BookOfRegrets.Data.DataContainer.CheckDataVariable(dataVariable, desiredReturnType);
                case ConditionTypes.ItemCheck:
                    return BookOfRegrets.Data.DataContainer.CheckItem(mustHaveItem, desiredReturnType);
                case ConditionTypes.IntCheckEquals:
                    return BookOfRegrets.Data.DataContainer.CheckDataVariable(dataVariableInteger, checkInt, ConditionTypes.IntCheckEquals);
                case ConditionTypes.IntCheckLessThan:
                    return BookOfRegrets.Data.DataContainer.CheckDataVariable(dataVariableInteger, checkInt, ConditionTypes.IntCheckLessThan);
                case ConditionTypes.IntCheckGreaterThan:
                    return BookOfRegrets.Data.DataContainer.CheckDataVariable(dataVariableInteger, checkInt, ConditionTypes.IntCheckGreaterThan);
                case ConditionTypes.RandomCheck:
                    return RandomReturn(randomSpawnChance);
                case ConditionTypes.DimlyLitHallwayCheck:
                    return DimlyLitHallwayMap.CheckIfAvailable(dimlyLitHallwayPiece);
                case ConditionTypes.SpecialBoolCheck:
                    return BookOfRegrets.Data.DataContainer.CheckSpecialDataVariable(specialDataVariable, desiredReturnType);
                case ConditionTypes.GameClears:
                    return BookOfRegrets.Data.DataContainer.CheckGameClears(checkInt);
                // Any type not handled above fails the condition instead of passing it.
                default:
                    Debug.Log("Condition: Improper ConditionType selected. Returning false.");
                    return false;
            }
        }

        private bool RandomReturn(int percentReturnTrue)
        {
            // Random.Range with int arguments excludes the upper bound, which is why the roll
            // stops at 99.
            int percentage = Random.Range(0, 100); //0-99

            if (percentage < percentReturnTrue)
                return true;
            else
                return false;
        }
    }

    public class ConditionList : MonoBehaviour
    {
        public bool typeOr;
        public List<Condition> conditionList;

        /// <summary>
        /// A null list passes in either mode. An empty list skips the loop, so it passes in AND
        /// mode and fails in OR mode.
        /// </summary>
        public bool ConditionsPass()
        {
            if (conditionList == null)
            {
                Debug.Log("Null ConditionList. Returning true.");
                return true;
            }

            // Checking stops early, at the first pass in OR mode or the first fail in AND mode.
            // Later conditions are not run, so their RandomCheck rolls are never made.
            for (int i = 0; i < conditionList.Count; i++)
            {
                if (conditionList[i].ConditionPasses())
                {
                    if (typeOr) //first one to pass means it passes
                        return true;
                }
                else
                {
                    if (typeOr) //not the only one but still passes
                        continue;
                    else //one fail means never passes
                        return false;
                }
            }

            if (typeOr) //none of them match or = false
                return false;
            else //once you get here, true and = true
                return true;
        }
    }
}
