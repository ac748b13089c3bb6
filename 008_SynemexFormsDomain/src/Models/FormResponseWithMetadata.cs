/*
 * Describes a submitted form response together with its location, the people involved and its
 * scores. It extends the location model with names, carries a FormTemplate as ResponseContent, and
 * pairs several id properties with user or group objects through attributes that name those ids.
 * Two more types are defined alongside it: ChoiceResponse, an answer made of a list of strings,
 * free text and translations, and a standalone assessor name and email pair.
 */
using System;
using System.Collections.Generic;
using Synemex.UserGetService.Client.Models;

namespace Synemex.Forms.Domain.Models
{
    public class FormResponseWithMetadata : EpadInstanceLocationWithDetails
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public FormTemplate ResponseContent { get; set; }
        public bool Completed { get; set; }
        public bool Edited { get; set; }
        public DateTime DateCompleted { get; set; }
        public Guid? SubmitterId { get; set; }

        /// <summary>
        /// Keyed on the Guid SubmitterId, while Flagger further down is keyed on the string
        /// FlaggedBy, so the id types of these pairings differ.
        /// </summary>
        [UserDetails(nameof(SubmitterId), typeof(SimpleUser))]
        public SimpleUser Submitter { get; set; }
        /// <summary>
        /// Null is a third state here, distinct from false, as it is for Peer.
        /// </summary>
        public bool? EmailForLater { get; set; }
        public string EmailForLaterMessage { get; set; }
        public bool? Peer { get; set; }
        public Guid? ObservedStudentId { get; set; }

        [UserDetails(nameof(ObservedStudentId), typeof(SimpleUser))]
        public SimpleUser ObservedStudent { get; set; }
        public float? TotalScore { get; set; }
        public float? ActualScore { get; set; }
        public string Origin { get; set; }
        public string AssessorName { get ; set ; }
        public string AssessorEmailAddress { get ; set ; }
        public string MpUrl { get; set; }
        public string Reference { get; set; }
        public string Workflow { get; set; }
        public Guid? AllocationId { get; set; }
        public string AllocationRoleId { get; set; }
        public string AllocationRelationshipId { get; set; }
        /// <summary>
        /// Unlike the user pairings, this one uses GroupDetails and pairs AllocationId with a
        /// SimpleGroup.
        /// </summary>
        [GroupDetails(nameof(AllocationId), typeof(SimpleGroup))]
        public SimpleGroup Allocation { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string TenantId { get; set; }
        public int? FormTemplateVersion { get; set; }
        public bool MakeScoresAvailableExternally { get; set; }
        public string ExternalCourseId { get; set; }
        /// <summary>
        /// The grading scheme value is kept both as text and as an optional integer in the two
        /// properties that follow.
        /// </summary>
        public string EvidenceGradingSchemeId { get; set; }
        public string EvidenceGradingSchemeValue { get; set; }
        public int? EvidenceGradingSchemeNumericValue { get; set; }
        public bool HoldBackResponse { get; set; }
        public bool HideResponse { get; set; }
        public bool AnonymiseResponse { get; set; }
        public bool CreateAssessorUnverified { get; set; }
        public string AssessorStatusId { get; set; }
        public DateTime? ReminderLastSent { get; set; }
        public DateTime? FlaggedOn { get; set; }
        public string FlaggedBy { get; set; }
        [UserDetails(nameof(FlaggedBy), typeof(SimpleUser))]
        public SimpleUser Flagger { get; set; }
        public int? TotalCompletions { get; set; }
    }

    /// <summary>
    /// Answer holding a list of strings, a free text reply, and a dictionary of translated text
    /// together with its source language.
    /// </summary>
    public class ChoiceResponse : BaseResponseModel
    {
        public List<string> Response { get; set; }
        public string TextResponse { get; set; }
        public Dictionary<string, string> TranslatedResponse { get; set; }
        public string SourceLanguage { get; set; }
    }

    /// <summary>
    /// Holds the same two fields as AssessorName and AssessorEmailAddress above, as a standalone
    /// pair.
    /// </summary>
    public class FormResponseAssessor
    {
        public string AssessorName { get; set; }
        public string AssessorEmailAddress { get; set; }
    }
}
