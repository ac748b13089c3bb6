using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// A person waiting for a place on an event (or other linked object); table dbo.EventWaitingLists.
    /// </summary>
    public class EventWaitingList
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public Guid UserId { get; set; }

        public DateTime? CreatedOn { get; set; }

        public Guid? CreatedBy { get; set; }

        public bool Active { get; set; }

        public Guid LinkedObjectId { get; set; }

        public int ObjectType { get; set; }

        public int RegisteredType { get; set; }
    }
}
