/*
 * Holds twenty settable name strings, one per kind of published message, each starting with a
 * default that ends in "-topic". A default holds only until the property is assigned, so any
 * configuration that sets a property replaces that one name and leaves the rest as they are.
 */
namespace Synemex.Events.Raise
{
    /// <summary>
    /// The names of the Service Bus queues or topics to publish to.
    /// </summary>
    public class ServiceBusConfiguration
    {
        /// <summary>
        /// Some defaults join words (formresponse) and others hyphenate them (user-role,
        /// framework-published). The punctuation is part of each name, so an override has to match
        /// the target entity's name exactly.
        /// </summary>
        public string FormResponseSubmittedTopic { get; set; } = "formresponse-topic";
        public string FormTemplatePublishedTopic { get; set; } = "formtemplatepublished-topic";
        public string EpadInstanceCreatedTopic { get; set; } = "epadinstance-topic";
        public string RoleTopic { get; set; } = "role-topic";
        public string UserRoleTopic { get; set; } = "user-role-topic";
        public string ApprenticeshipRecordTopic { get; set; } = "apprenticeshiprecord-topic";
        public string ApprenticeshipTrainingRecordTopic { get; set; } = "apprenticeshiptrainingrecord-topic";
        public string EvidenceTopic { get; set; } = "evidence-topic";
        public string FrameworkPublishedTopic { get; set; } = "framework-published-topic";
        public string GradingSchemeTopic { get; set; } = "gradingscheme-topic";
        public string MarkTopic { get; set; } = "mark-topic";
        public string OrganisationTopic { get; set; } = "organisation-topic";
        public string ProgressTrackerTopic { get; set; } = "progresstracker-topic";
        public string RubricTopic { get; set; } = "rubric-topic";
        public string TrainingRecordTopic { get; set; } = "trainingrecord-topic";
        public string UserTopic { get; set; } = "user-topic";
        public string UserOrganisationTopic { get; set; } = "user-organisation-topic";
        /// <summary>
        /// This default has "created" after the hyphen, while EpadInstanceCreatedTopic's default
        /// leaves the word out, so the two names don't follow one pattern.
        /// </summary>
        public string WorkflowDeploymentCreatedTopic { get; set; } = "workflowdeployment-created-topic";
        public string WorkflowProgressTopic { get; set; } = "workflow-progress-topic";
        public string UserLoginTopic { get; set; } = "userlogin-topic";
    }
}
