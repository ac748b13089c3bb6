using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.QBActions.Models
{
    /// <summary>
    /// Row of the ef_QbActionsInAssessments table; the columns follow the migrations.
    /// </summary>
    public class QbActionsInAssessments
    {
        public Guid Id { get; set; }
        public Guid? QbQuestionActionId { get; set; }
        public int Version { get; set; }
    }
}
