/*
 * Adds an AllowedCreatorId to a form template and builds such an object from a plain FormTemplate
 * by assigning each property by hand.
 */
namespace Synemex.Forms.Domain.Models
{
    public class FormTemplateWithPermissions : FormTemplate
    {
        /// <summary>
        /// Set only from the createdBy argument of FromFormTemplate, and kept separate from the
        /// CreatedBy value copied from the source template.
        /// </summary>
        public string AllowedCreatorId { get; set; }

        /// <summary>
        /// Builds a new object, assigns the listed properties one by one from formTemplate, and
        /// then sets AllowedCreatorId to createdBy. Each value is assigned directly and none is
        /// cloned here, so any property of reference type ends up shared between the source and the
        /// result. A null formTemplate throws on the first property read.
        /// </summary>
        public static FormTemplateWithPermissions FromFormTemplate(FormTemplate formTemplate, string createdBy)
        {
            // Any FormTemplate property that is missing from this list keeps its default value in
            // the result, so a new template property must be added here for it to carry over.
            var result = new FormTemplateWithPermissions
            {
                Id = formTemplate.Id,
                Name = formTemplate.Name,
                Description = formTemplate.Description,
                AuthoringTags = formTemplate.AuthoringTags,
                DisplayOrder = formTemplate.DisplayOrder,
                Parts = formTemplate.Parts,
                Default = formTemplate.Default,
                DateCreated = formTemplate.DateCreated,
                MakeScoresAvailableExternally = formTemplate.MakeScoresAvailableExternally,
                ExternalCourseId = formTemplate.ExternalCourseId,
                EvidenceGradingSchemeId = formTemplate.EvidenceGradingSchemeId,
                PrintSettings = formTemplate.PrintSettings,
                AssessorSelectionSettings = formTemplate.AssessorSelectionSettings,
                EnablePcfd = formTemplate.EnablePcfd,
                EnablePiifd = formTemplate.EnablePiifd,
                EvaluateOutcomeDataProfile = formTemplate.EvaluateOutcomeDataProfile,
                OutcomeDataProcessors = formTemplate.OutcomeDataProcessors,
                OutcomeDataProfile = formTemplate.OutcomeDataProfile,
                Origin = formTemplate.Origin,
                Version = formTemplate.Version,
                Mandatory = formTemplate.Mandatory,
                IsPublished = formTemplate.IsPublished,
                VetAssessors = formTemplate.VetAssessors,
                EnableReminders = formTemplate.EnableReminders,
                ReminderDetails = formTemplate.ReminderDetails,
                HoldBackResponse = formTemplate.HoldBackResponse,
                EditDeadlineDate = formTemplate.EditDeadlineDate,
                OpenEndedResponse = formTemplate.OpenEndedResponse,
                CommentsSettings = formTemplate.CommentsSettings,
                GradingSettings = formTemplate.GradingSettings,
                IsTestOut = formTemplate.IsTestOut,
                TestOutSettings = formTemplate.TestOutSettings,
                AllowedLanguages = formTemplate.AllowedLanguages,
                AutoTranslations = formTemplate.AutoTranslations,
                CreatedBy = formTemplate.CreatedBy,
                Creator = formTemplate.Creator,
                UpdatedBy = formTemplate.UpdatedBy,
                Updater = formTemplate.Updater,
                ReportingGroup = formTemplate.ReportingGroup,
                DateUpdated = formTemplate.DateUpdated,
                DisplayOnMyCanvasStudent = formTemplate.DisplayOnMyCanvasStudent,
                ReportingWorkflows = formTemplate.ReportingWorkflows,
                IsInvestigation = formTemplate.IsInvestigation,
                Thumbnail = formTemplate.Thumbnail,
                CanExposeResponses = formTemplate.CanExposeResponses,
                FrameworkMappings = formTemplate.FrameworkMappings,
                Status = formTemplate.Status,
                TenantId = formTemplate.TenantId,
                PublishedBy = formTemplate.PublishedBy,
                Publisher = formTemplate.Publisher,
                DatePublished = formTemplate.DatePublished,
                Tags = formTemplate.Tags,
                Sections = formTemplate.Sections,

                AllowedCreatorId = createdBy
            };

            return result;
        }
    }
}
