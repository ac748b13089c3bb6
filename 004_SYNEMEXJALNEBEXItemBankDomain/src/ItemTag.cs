using System.ComponentModel.DataAnnotations;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Validation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// A free-text tag on an item (table ItemTag).
    /// </summary>
    public class ItemTag
    {
        public long Id { get; set; }
        public int ItemId { get; set; }
        public virtual Item Item { get; set; }
        [MaxLength(ItemTagValidator.TagMaxLength)]
        public string Tag { get; set; }
    }
}
