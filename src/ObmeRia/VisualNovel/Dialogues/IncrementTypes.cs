namespace ObmeRia.VisualNovel.Dialogues
{
    /// <summary>
    /// How a dialogue line changes an integer variable.
    /// </summary>
    public enum IncrementTypes
    {
        Increment, Decrement, Set
    }
}
