namespace SYNEMEX.Qtiv2p1.Enums
{
    /// <summary>
    /// Linear navigation makes candidates answer items in order.
    /// </summary>
    public enum NavigationMode
    {
        linear,
        nonlinear,
        // The names the web controls use.
        NonLinear = nonlinear
    }
}
