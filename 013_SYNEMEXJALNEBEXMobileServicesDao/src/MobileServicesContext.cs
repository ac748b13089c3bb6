/*
 * Entity Framework context for the mobile-services data access classes, with one DbSet per stored
 * entity type.
 */
using SYNEMEX.JALNEBEX.DataInterface.EF;
using SYNEMEX.JALNEBEX.MobileServices.Dao.Authentication;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;
using System.Data.Entity;
using System.Configuration;

namespace SYNEMEX.JALNEBEX.MobileServices.Dao
{
    public class MobileServicesContext : BaseContext
    {

#region Installables
        public DbSet<Branding> Brandings { get; set; }
        public DbSet<Logo> Logos { get; set; }

        public DbSet<Product> Products { get; set; }

        public DbSet<OAuthToken> Tokens { get; set; }

        public DbSet<Device> Devices { get; set; }

        public DbSet<InBoxAudit> Audits { get; set; }

        public DbSet<MultipartResponse> MultipartResponses { get; set; }

        public DbSet<ItemResponse> ItemResponses { get; set; }

        public DbSet<ReleaseCriterian> ReleaseCriterias { get; set; }
#endregion

        public MobileServicesContext() {

                // With lazy loading off, a navigation property stays empty unless a query uses
                // Include or the related entity is already tracked. This is why the data access
                // classes include Branding, Logo and ItemResponses explicitly.
                this.Configuration.LazyLoadingEnabled = false;
        }

    }
}
