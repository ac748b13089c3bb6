namespace SYNEMEX.JALNEBEX.VLE.Domain
{
    /// <summary>
    /// The order structures are listed in; Ordinal (the default) is the order set by the editors.
    /// </summary>
    public enum StructureOrder
    {
        Ordinal = 0,
        DateAdded = 1,
        Title = 2
    }
}
