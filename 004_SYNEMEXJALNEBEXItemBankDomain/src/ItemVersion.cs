using System;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// One version of an item's content (table ItemVersion); Status says whether it is Draft,
    /// Trial, Live or Archived.
    /// </summary>
    public class ItemVersion
    {
        public long Id { get; set; }
        public int ItemId { get; set; }
        public virtual Item Item { get; set; }
        public int Version { get; set; }
        public ItemVersionStatus Status { get; set; }
        public string ContentLink { get; set; }
        public DateTimeOffset CreatedDate { get; set; }
        public Guid CreatorId { get; set; }
        public Guid CreatorOrgId { get; set; }
        public int RevisionId { get; set; }
    }
}
