/*
 * Entity for a whole-number percentage discount with a title and creator, an optional usage cap,
 * an optional last-use date, and an optional end time and ender.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Discounts.Models
{
    /// <summary>
    /// Row of the ef_Discounts table; the columns follow the migrations.
    /// </summary>
    public class Discounts
    {
        public Guid Id { get; set; }
        public Guid CreatedBy { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// No range is enforced here.
        /// </summary>
        public int Percentage { get; set; }
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// Null stores no cap at all.
        /// </summary>
        public int? MaximumUsage { get; set; }
        public DateTime? UseableBefore { get; set; }
        public Guid? StartID { get; set; }
        public DateTime? EndTime { get; set; }
        public Guid? EndedBy { get; set; }
    }
}
