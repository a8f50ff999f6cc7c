namespace ObmeRia.VisualNovel.Dialogues
{
    /// <summary>
    /// The kinds of test a Condition makes.
    /// </summary>
    public enum ConditionTypes
    {
        BoolCheck, ItemCheck, IntCheckEquals, IntCheckLessThan, IntCheckGreaterThan, RandomCheck, DimlyLitHallwayCheck, SpecialBoolCheck, GameClears
    }
}
