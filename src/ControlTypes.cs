/// <summary>
/// The control schemes, in the order of the control type toggles.
/// </summary>
public enum ControlTypes
{
    TouchMode, Mouse, Keyboard, Controller
}
