/*
 * Stores one application fee as an Id and a double Cost.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public class mu_ApplicationFee
    {
        public Guid Id { get; set; }
        public double Cost { get; set; }
    }
}
