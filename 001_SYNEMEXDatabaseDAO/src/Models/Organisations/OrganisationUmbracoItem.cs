/*
 * Links an organisation to an item identified by an int UmbracoItemId rather than a Guid. All four
 * audit fields are nullable.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationUmbracoItem table; the columns follow the migrations.
    /// </summary>
    public class OrganisationUmbracoItem
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public int UmbracoItemId { get; set; }
        public DateTime? Created { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Virtual so the owning organisation can be lazy-loaded.
        /// </summary>
        public virtual Organisation Organisation { get; set; }
    }
}
