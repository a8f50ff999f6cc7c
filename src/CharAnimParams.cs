/// <summary>
/// Character animations; each name is an Animator trigger.
/// </summary>
public enum CharAnimParams
{
    Appear, Hurt, Exit, Death, Recovery, PurpleGlow, Paralysis
}
