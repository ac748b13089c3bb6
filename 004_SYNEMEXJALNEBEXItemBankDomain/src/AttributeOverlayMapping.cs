using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// One attribute shown on an item type's overlay (table AttributeOverlayMapping).
    /// </summary>
    public class AttributeOverlayMapping
    {
        public int Id { get; set; }
        public int? ItemTypeOverlayMappingId { get; set; }
        public virtual ItemTypeOverlayMapping ItemTypeOverlayMapping { get; set; }
        public short? AttributeId { get; set; }
        public virtual Attribute Attribute { get; set; }
        [Required]
        public string CssClass { get; set; }
    }
}
