using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Dashboards.Models
{
    /// <summary>
    /// Row of the ef_AssessmentVersion table; the columns follow the migrations (Id is the
    /// identity key that NewkeyAssessmentVersion adds).
    /// </summary>
    public class AssessmentVersion
    {
        public int Id { get; set; }
        public int? AssessmentId { get; set; }
        public int Version { get; set; }
    }
}
