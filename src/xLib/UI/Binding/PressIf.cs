namespace xLib.UI.Binding
{
    /// <summary>
    /// Which sign of the axis counts as a press.
    /// </summary>
    public enum PressIf
    {
        Any,
        Greater,
        Smaller
    }
}
