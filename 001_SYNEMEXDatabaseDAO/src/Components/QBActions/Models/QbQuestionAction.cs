/*
 * Entity model for an action attached to one question, which is identified both by a text
 * identifier of at most 100 characters and by a Guid, and linked to assessments through
 * QbActionsInAssessments rows.
 */
using SYNEMEX.Database.DAO.Components.QBActions.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace SYNEMEX.Database.DAO.Components.QBActions.Models
{
    public class QbQuestionAction
    {
        [Display(Name = "Id")]
        public Guid Id { get; set; }
        [Display(Name = "Action")]
        public QuestionActions Action { get; set; }
        [Display(Name = "QuestionIdentifier")]
        [MaxLength(100)]
        public string QuestionIdentifier { get; set; }
        [Display(Name = "QuestionGuid")]
        public Guid QuestionGuid { get; set; }
        /// <summary>
        /// Virtual so Entity Framework can lazy-load the linked rows when proxies are enabled.
        /// </summary>
        public virtual System.Collections.Generic.List<QbActionsInAssessments> Assessments { get; set; }
        public bool Removed { get; set; }
    }
}
