/*
 * Shapes dashboard data for one user: the current placement with its dates and hour figures, and a
 * list of per-form responses with scores and completion counts.
 */
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.MyProgress.Models
{
    public class DashboardDataModel
    {
        /// <summary>
        /// Responses starts as an empty list, so a new model can be added to without a null check.
        /// </summary>
        public DashboardDataModel()
        {
        Responses = new List<DashboardResponse>();
        }
        public Guid UserId { get; set; }
        public DashboardPlacement CurrentPlacement { get; set; }
        public List<DashboardResponse> Responses { get; set; }
    }
    public class DashboardPlacement
    {
        public string Name { get; set; }
        public string Desc { get; set; }
        public string Provider { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        /// <summary>
        /// The hour figures are nullable, so a missing value stays null instead of reading as 0.
        /// </summary>
        public double? Hours { get; set; }
        public double? RecordedHours { get; set; }
        public double? UnverifiedHours { get; set; }
        public string Reference { get; set; }
    }
    public class DashboardResponse
    {
        public Guid FormId { get; set; }
        public Guid? InstanceId { get; set; }
        public Guid? PartId { get; set; }
        public Guid? SectionId { get; set; }
        public Guid? TabId { get; set; }
        public Guid? ItemId { get; set; }

        public DateTime? DateCompleted { get; set; }
        public int Completions { get; set; }

        public double Score { get; set; }
        public double TotalScore { get; set; }
    }

    public class UserDashboardResponse : DashboardResponse
    {
        /// <summary>
        /// IgnoreDataMember keeps GuidId out of serialisers that honour it, such as
        /// Newtonsoft.Json.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid GuidId { get; set; }
    }
}
