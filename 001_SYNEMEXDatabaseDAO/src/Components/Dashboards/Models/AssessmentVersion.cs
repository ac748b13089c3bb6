using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Dashboards.Models
{
    /// <summary>
    /// Row of the ef_AssessmentVersion table; the columns follow the migrations.
    /// </summary>
    public class AssessmentVersion
    {
        public int AssessmentId { get; set; }
        public int Version { get; set; }
    }
}
