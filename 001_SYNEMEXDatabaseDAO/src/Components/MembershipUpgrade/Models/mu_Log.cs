/*
 * Records an Activity string against a user, linked by UserId to an aspnet_Users row; CreatedOn
 * and CreatedBy are nullable, so entries may lack either.
 */
using System;

using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public partial class mu_Log
    {
        public mu_Log()
        {

        }

        public System.Guid Id { get; set; }
        public System.Guid UserId { get; set; }
        public virtual aspnet_Users User { get; set; }
        public string Activity { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
    }
}
