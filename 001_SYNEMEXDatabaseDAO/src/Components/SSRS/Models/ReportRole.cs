using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.SSRS.Models
{
    /// <summary>
    /// Row of the ef_ReportRole table; the columns follow the migrations.
    /// </summary>
    public class ReportRole
    {
        public Guid ReportId { get; set; }
        public Guid RoleId { get; set; }
    }
}
