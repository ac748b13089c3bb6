using System.Collections.Generic;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// What an item type's image overlay shows (table ItemTypeOverlayMapping): the name, the
    /// description and up to three attribute mappings in all.
    /// </summary>
    public class ItemTypeOverlayMapping
    {
        public ItemTypeOverlayMapping()
        {
            AttributeMappings = new List<AttributeOverlayMapping>();
        }

        public int Id { get; set; }
        public bool Show { get; set; }
        public bool IsReady { get; set; }
        public bool UseName { get; set; }
        public bool UseDescription { get; set; }
        public string NameCssClass { get; set; }
        public string DescriptionCssClass { get; set; }
        public virtual ICollection<AttributeOverlayMapping> AttributeMappings { get; set; }
    }
}
