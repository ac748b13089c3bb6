namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// Instructions given with an item version.
    /// </summary>
    public class ItemVersionInstruction
    {
        public string Instructions { get; set; }
    }
}
