using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    /// <summary>
    /// Row of the ef_SocialMedia table; the columns follow the migrations.
    /// </summary>
    public class SocialMedia
    {
        public Guid Id { get; set; }
        public Guid UserProfileId { get; set; }
        public string Link { get; set; }
        public Guid SiteId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public Guid? ModifiedBy { get; set; }
    }
}
