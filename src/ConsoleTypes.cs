/// <summary>
/// The controllers whose button icons can be shown.
/// </summary>
public enum ConsoleTypes
{
    XboxOne, Xbox360, PlayStation4, PlayStation3
}
