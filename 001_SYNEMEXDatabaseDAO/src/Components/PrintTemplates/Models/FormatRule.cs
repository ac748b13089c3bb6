/*
 * Entity for a named format rule with insert, update and delete stamps, each an optional date and
 * user id, and the print templates that use it.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.PrintTemplates.Models
{
    /// <summary>
    /// Row of the ef_FormatRule table; the columns follow the migrations.
    /// </summary>
    public class FormatRule
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime? InsertDate { get; set; }
        public Guid? InsertUserID { get; set; }
        public DateTime? UpdateDate { get; set; }
        public Guid? UpdateUserID { get; set; }
        /// <summary>
        /// Both stamps are nullable, so a row without them has no recorded deletion.
        /// </summary>
        public DateTime? DeleteDate { get; set; }
        public Guid? DeleteUserID { get; set; }

        /// <summary>
        /// Filled through the PrintTemplateFormatRules join table set up in PrintTemplateMap.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<PrintTemplate> PrintTemplates { get; set; }
    }
}
