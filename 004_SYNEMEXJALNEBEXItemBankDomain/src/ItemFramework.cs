using System;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// Links an item to a competency of a framework (table ItemFramework).
    /// </summary>
    public class ItemFramework
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public virtual Item Item { get; set; }
        public Guid FrameworkId { get; set; }
        public Guid CompetencyId { get; set; }
    }
}
