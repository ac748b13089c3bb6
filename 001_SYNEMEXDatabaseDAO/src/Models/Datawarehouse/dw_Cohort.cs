/*
 * Entity for a warehouse cohort: a named, described date range owned by one organisation, with a
 * collection of its member users.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    public class dw_Cohort
    {
        /// <summary>
        /// The database does not generate Id, so each new cohort must be given one before it is
        /// saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int OrganisationId { get; set; }

        [ForeignKey("OrganisationId")]
        public virtual dw_Organisation Organisation { get; set; }

        public virtual ICollection<dw_User> Users { get; set; }
    }
}
