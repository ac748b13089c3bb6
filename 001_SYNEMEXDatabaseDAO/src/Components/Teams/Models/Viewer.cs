using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Teams.Models
{
    /// <summary>
    /// A user who may view a team between StartDate and EndDate, in the Viewers table.
    /// </summary>
    [Table("Viewers")]
    public class Viewer
    {
        public Guid ViewerId { get; set; }
        public Guid UserId { get; set; }
        public Guid TeamId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public virtual Team Team { get; set; }
    }
}
