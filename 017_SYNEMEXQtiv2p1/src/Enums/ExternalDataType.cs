namespace SYNEMEX.Qtiv2p1.Enums
{
    /// <summary>
    /// An enum with a single member, Group, as its zero value.
    /// </summary>
    public enum ExternalDataType
    {
        Group
    }
}
