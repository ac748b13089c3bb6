/*
 * Pairs an event Guid with an mu_Area, holding both the AreaId value and the Area navigation for
 * that area.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public partial class mu_AreaEvent
    {
        public mu_AreaEvent()
        {

        }

        public System.Guid Id { get; set; }
        public System.Guid EventId { get; set; }
        public System.Guid AreaId { get; set; }
        public virtual mu_Area Area { get; set; }
    }
}
