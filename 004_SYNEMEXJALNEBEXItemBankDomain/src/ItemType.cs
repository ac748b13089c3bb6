namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// A kind of item (table ItemType); OverlayMappingId is null until a mapping is given.
    /// </summary>
    public class ItemType
    {
        public short Id { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(255)]
        public string Name { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(1000)]
        public string Description { get; set; }
        public int? OverlayMappingId { get; set; }
        public virtual ItemTypeOverlayMapping OverlayMapping { get; set; }
    }
}
