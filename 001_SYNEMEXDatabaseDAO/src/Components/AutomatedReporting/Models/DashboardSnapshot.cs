/*
 * Holds the HTML rendered for a report at DateGenerated, with ReportId linking each snapshot to
 * its AutomatedReport.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.AutomatedReporting.Models
{
    public class DashboardSnapshot
    {
        public virtual AutomatedReport Report { get; set; }
        public Guid ReportId { get; set; }
        public Guid Id { get; set; }
        public string Html { get; set; }
        public DateTime DateGenerated { get; set; }
    }
}
