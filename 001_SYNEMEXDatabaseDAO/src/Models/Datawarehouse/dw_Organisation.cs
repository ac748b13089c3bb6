/*
 * Describes an organisation with its users, its cohorts and an optional parent organisation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// Organisation definition for data warehouse
    /// </summary>
    public class dw_Organisation
    {
        /// <summary>
        /// Ids are assigned by the caller, not by the database.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id {get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Pairs this collection with dw_User.Organisation, so its members are the users whose
        /// OrganisationId equals this Id.
        /// </summary>
        [InverseProperty("Organisation")]
        public virtual ICollection<dw_User> Users { get; set; }

        public virtual ICollection<dw_Cohort> Cohorts { get; set; } 

        public virtual dw_Organisation Parent { get; set; }
    }

}
