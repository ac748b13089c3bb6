using System.ComponentModel.DataAnnotations;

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
        [MaxLength(50)]
        public string Tag { get; set; }
    }
}
