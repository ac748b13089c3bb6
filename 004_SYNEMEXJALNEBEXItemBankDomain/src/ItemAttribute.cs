namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// An item's value for one attribute (table ItemAttribute, mapped by ItemAttributeMap).
    /// </summary>
    public class ItemAttribute
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public virtual Item Item { get; set; }
        public short AttributeId { get; set; }
        public virtual Attribute Attribute { get; set; }
        public string Data { get; set; }
    }
}
