namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// A kind of instruction given with an item version.
    /// </summary>
    public class InstructionType
    {
        public string Name { get; set; }
    }
}
