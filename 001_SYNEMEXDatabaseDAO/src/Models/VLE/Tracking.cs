/*
 * Entity row recording one user's progress on one ScoId within a structure: score, duration,
 * status, attempts and dates.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.VLE
{
    /// <summary>
    /// Row of the ef_Tracking table; the columns follow the migrations.
    /// </summary>
    public class Tracking
    {
        public Guid StructureId { get; set; }
        /// <summary>
        /// ScoId is a key column together with StructureId and UserId, and the mapping caps it at
        /// 400 characters.
        /// </summary>
        public string ScoId { get; set; }
        public Guid UserId { get; set; }
        public int Score { get; set; }
        public double Duration { get; set; }
        public int Status { get; set; }
        public int Attempts { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime DateUpdated { get; set; }
        public DateTime? DateCompleted { get; set; }
        public int Type { get; set; }
        public string Data { get; set; }
    }
}
