/*
 * Describes one entry in a section or tab. It links a form template to its recorded completions
 * and drafts, and carries display flags, completion targets, deadline settings and mapping
 * options. ExportedItem extends it with the full template object, so an export carries the
 * template alongside the item settings. All members are plain auto-properties, so no count or flag
 * is derived from the lists: CompletionCount, for example, is set apart from Completions and can
 * disagree with its length.
 */
using Synemex.Forms.Domain.Models;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class Item : EpadBase
    {
        public string Type { get; set; }
        public Dictionary<string, string> Value { get; set; }
        public string FormTemplateId { get; set; }
        public List<FormResponseWithMetadata> Completions { get; set; }
        public List<FormResponseWithMetadata> Drafts { get; set; }
        public int EmailForLaterCount { get; set; }
        public int PeerCount { get; set; }
        public int StudentDraftCount { get; set; }

        public bool IsDontForget { get; set; }
        public bool HideResponse { get; set; }
        public bool HasProgress { get; set; }
        public bool IsActionPlan { get; set; }
        public bool IsProficiency { get; set; }
        public int ProficiencyTotal { get; set; }
        public bool Hidden { get; set; }
        /// <summary>
        /// This is the only property with a non-default start value. A new Item has Style "single"
        /// unless incoming data sets it, while every other string starts null.
        /// </summary>
        public string Style { get; set; } = "single";
        public int TargetCompletions { get; set; }
        public int MaxCompletions { get; set; }
        public int CompletionThreshold { get; set; }
        public DeadlineType DeadlineType { get; set; }
        public int DeadlineOffset { get; set; }
        public List<string> Roles { get; set; }
        public List<string> Relationships { get; set; }
        public string Workflow { get; set; }
        public bool NumberedResponses { get; set; }
        public bool DefaultExpanded { get; set; }
        public bool PersistLatestResponse { get; set; }
        public bool PersistLatestQuestionResponse { get; set; }
        public bool HideCompleteButton { get; set; }
        public bool HideSubmitButton { get; set; }
        public bool AnonymiseResponses { get; set; }
        public bool HoldBackResponses { get; set; }
        public bool MakeScoresAvailableExternally { get; set; }
        public bool EnableFrameworkMapping { get; set; }
        public bool EnableDirectFrameworkMapping { get; set; }
        public bool EnableResponseLinking { get; set; }
        public bool CreateAssessorUnverified { get; set; }
        public string AssessorStatusId { get; set; }
        public string ExternalCourseId { get; set; }
        public string EvidenceGradingSchemeId { get; set; }
        public string EvidenceGradingSchemeValue { get; set; }
        /// <summary>
        /// Nullable, unlike the other counts, so an absent numeric grading value stays null instead
        /// of reading as 0.
        /// </summary>
        public int? EvidenceGradingSchemeNumericValue { get; set; }
        public int CompletionCount { get; set; }
        public string PeerGroupTypeId { get; set; }
        public string AllocationRoleId { get; set; }
        public string AllocationRelationshipId { get; set; }
        public List<Dependency> Dependencies { get; set; }
        public string ContentUrl { get; set; }
    }

    public class ExportedItem : Item
    {
        /// <summary>
        /// Declared only on the exported subtype, so template details are reachable only through
        /// ExportedSection or ExportedTab item lists, not through a plain Item.
        /// </summary>
        public FormTemplateWithFullItems FormTemplate { get; set; }
    }
}
