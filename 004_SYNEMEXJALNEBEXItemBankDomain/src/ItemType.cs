using SYNEMEX.JALNEBEX.ItemBank.Domain.Validation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// A kind of item (table ItemType); OverlayMappingId is null until a mapping is given.
    /// </summary>
    public class ItemType
    {
        public short Id { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(ValidationConstants.NameMaxLength)]
        public string Name { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(ValidationConstants.DescriptionMaxLength)]
        public string Description { get; set; }
        public int? OverlayMappingId { get; set; }
        public virtual ItemTypeOverlayMapping OverlayMapping { get; set; }
    }
}
