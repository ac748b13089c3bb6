using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// A user's acceptance of an agreement (ef_AcceptedAgreement), one row per agreement and user.
    /// </summary>
    public class AcceptedAgreement
    {
        [Key, Column(Order = 0)]
        public Guid AgreementId { get; set; }
        [Key, Column(Order = 1)]
        public Guid UserId { get; set; }
        public DateTime AcceptedDateTime { get; set; }

        public virtual Agreement Agreement { get; set; }
    }
}
