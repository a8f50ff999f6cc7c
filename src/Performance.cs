/// <summary>
/// The performance setting.
/// </summary>
public enum Performance
{
    High, Low
}
