using System;

namespace SYNEMEX.Database.DAO.Models.Users
{
    /// <summary>
    /// One profile property of one user: this product's aspnet_Profile holds a row per property
    /// (UserId, PropertyName), as the web profile provider writes it. DashboardDataAge and
    /// HomePageIsDefault are added by the migrations.
    /// </summary>
    public class aspnet_Profile
    {
        public Guid UserId { get; set; }
        public string PropertyName { get; set; }
        public string PropertyValueString { get; set; }
        public byte[] PropertyValueBinary { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public byte DashboardDataAge { get; set; }
        public bool HomePageIsDefault { get; set; }

        public virtual aspnet_Users aspnet_Users { get; set; }
    }
}
