/*
 * Holds a required minimum and maximum level for one row of the LevelDefaults table, alongside a
 * nullable Guid Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    [Table("LevelDefaults")]
    public class LevelDefault
    {
        public Guid? Id { get; set; }

        [Required]
        public int MinLevel { get; set; }
        [Required]
        public int MaxLevel { get; set; }
    }
}
