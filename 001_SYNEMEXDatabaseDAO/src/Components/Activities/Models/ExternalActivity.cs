using System;

namespace SYNEMEX.Database.DAO.Components.Activities.Models
{
    /// <summary>
    /// This model represents an external activity type.
    /// If teachers wish to schedule personal events in their planner,
    /// for examples meetings or just a school visit, they can select from
    /// these activity types.
    /// </summary>
    public class ExternalActivity
    {
        public Guid Id { get; set; }
        public ExternalType ExternalType { get; set; }
        public string Name { get; set; }
    }
}
