using System.ComponentModel.DataAnnotations;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Validation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// One choice of a drop-down attribute (table AttributeOption).
    /// </summary>
    public class AttributeOption
    {
        public int Id { get; set; }
        public short AttributeId { get; set; }
        public virtual Attribute Attribute { get; set; }
        [Required, MaxLength(ValidationConstants.OptionMaxLength)]
        public string Option { get; set; }
        public bool Archived { get; set; }
    }
}
