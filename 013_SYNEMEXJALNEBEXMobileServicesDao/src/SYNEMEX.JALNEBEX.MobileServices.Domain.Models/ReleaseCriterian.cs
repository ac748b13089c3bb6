using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models
{
    /// <summary>
    /// When an item (by Guid or by int id) is released to the app, or that it was withdrawn;
    /// table dbo.ReleaseCriterians.
    /// </summary>
    public class ReleaseCriterian
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public Guid TargetId { get; set; }

        public int TargetInt { get; set; }

        public DateTime? ReleaseDate { get; set; }

        public bool Withdrawn { get; set; }
    }
}
