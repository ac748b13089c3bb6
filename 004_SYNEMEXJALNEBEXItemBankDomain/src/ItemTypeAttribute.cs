namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// Puts an attribute on an item type (table ItemTypeAttribute); a Required one needs a
    /// DefaultValue.
    /// </summary>
    public class ItemTypeAttribute
    {
        public int Id { get; set; }
        public short ItemTypeId { get; set; }
        public virtual ItemType ItemType { get; set; }
        public short AttributeId { get; set; }
        public virtual Attribute Attribute { get; set; }
        public bool Required { get; set; }
        public bool AllowMultiple { get; set; }
        public string DefaultValue { get; set; }
    }
}
