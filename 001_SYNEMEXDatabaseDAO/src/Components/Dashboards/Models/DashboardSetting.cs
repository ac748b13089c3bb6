/*
 * Entity holding which parts of a date are visible and two age limits, plus nullable created and
 * last-modified stamps; it is marked with the create and update auto-generate interfaces.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Dashboards.Models
{
    /// <summary>
    /// Row of the ef_DashboardSetting table; the columns follow the migrations.
    /// </summary>
    public class DashboardSetting : IAutoGenerateCreateFields, IAutoGenerateUpdateFields
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Day and month flags are bytes, while YearVisible is an int.
        /// </summary>
        public byte DayVisible { get; set; }
        public byte MonthVisible { get; set; }
        public int YearVisible { get; set; }
        public int DefaultAge { get; set; }
        public int MaximumAge { get; set; }

        /// <summary>
        /// Nullable, so a row may lack any creation or modification stamp.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? LastModified { get; set; }
        public Guid? LastModifiedBy { get; set; }
    }
}
