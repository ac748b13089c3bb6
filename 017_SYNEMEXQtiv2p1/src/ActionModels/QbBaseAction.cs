/*
 * Plain data model for an action on a question; the two subclasses add no members and differ only
 * by type.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Qtiv2p1.ActionModels {

    public class QbBaseAction {
        [Display(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Data annotation validation rejects identifiers longer than 100 characters.
        /// </summary>
        [Display(Name = "QuestionIdentifier")]
        [MaxLength(100)]
        public string QuestionIdentifier { get; set; }


        [Display(Name = "QuestionGuid")]
        public Guid QuestionGuid { get; set; }

        public bool Removed { get; set; }
        public string CssClass { get; set; }
        public string ToolTip { get; set; }
        public string Message { get; set; }
    }

    public class QbMandatoryAction : QbBaseAction {

    }

    public class QbSuppressionAction : QbBaseAction {
    }

}
