/*
 * Entity class for a report entry: where the report is found (server, path, parameters), plus
 * flags and a display order that set where and how it is offered.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.SSRS.Models.Mapping
{
    /// <summary>
    /// Row of the ef_Report table; the columns follow the migrations.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// Key; ReportMap marks it as generated by the database, so Entity Framework reads the
        /// value back after insert and does not send one.
        /// </summary>
        public Guid Id { get; set; }
        public string ReportName { get; set; }
        public string Path { get; set; }
        public string Server { get; set; }
        public string Parameters { get; set; }
        public bool DisplayInNavBar { get; set; }
        public bool DisplayOnHome { get; set; }
        public bool HasPrint { get; set; }
        public bool HasExport { get; set; }
        public int DisplayOrder { get; set; }
        public bool AllowUserOrganization { get; set; }
        public bool AllowUserDashboard { get; set; }
        public string OnClickEvent { get; set; }
    }
}
