/*
 * Entity mapping one organisation–application pair, keyed by both Guids, to its sign-in path, with
 * a navigation to the ApplicationTemplate row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    public class OrganisationApplicationConfiguration
    {
        /// <summary>
        /// Column orders 0 and 1 set the composite key order Entity Framework requires when two
        /// properties carry Key.
        /// </summary>
        [Column(Order = 0)]
        [Required]
        [Display(Name = "Organisation")]
        [Key]
        public Guid OrganisationId { get; set; }

        [Key]
        [Column(Order = 1)]
        [Display(Name = "Application")]
        [Required]
        public Guid ApplicationId { get; set; }

        public string SignInPath { get; set; }

        /// <summary>
        /// ApplicationId serves both as part of the primary key and as this foreign key.
        /// </summary>
        [ForeignKey("ApplicationId")]
        public ApplicationTemplate Application { get; set; }
    }
}
