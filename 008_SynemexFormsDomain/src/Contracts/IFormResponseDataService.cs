/*
 * Contract for persisting and querying form responses with metadata. Responses are created,
 * updated, upserted, deleted, flagged, released, moved and returned by id. Summary lists are
 * fetched per user and narrowed by form template, section or response category. Single question
 * answers can be looked up by reference. Write operations that take tenant, organisation hierarchy
 * and default locale receive them alongside the model.
 */
using System.Threading.Tasks;
using Synemex.Forms.Domain.Models;

namespace Synemex.Forms.Domain.Contracts
{
    public interface IFormResponseDataService
    {
        public Task<FormResponseWithMetadata> CreateResponseWithMetadataAsync(FormResponseWithMetadata model,
            string tenantId, string organisationHierarchy, string defaultLocale);
        /// <summary>
        /// Takes the response id as a Guid but the user id as a string, unlike the Guid user ids
        /// used by most queries below.
        /// </summary>
        public Task<bool> DeleteResponseWithMetadataAsync(Guid id, string userId);
        public Task<FormResponseWithMetadata> GetFullResponseByIdAsync(Guid id);
        /// <summary>
        /// The categories in these query names (draft, completed, email for later, peer, flagged)
        /// mirror the FormResponseTypes constants. Each query is filtered by the given user plus a
        /// form template, one or more section ids, or a subject.
        /// </summary>
        public Task<List<FormResponseWithMetadata>> GetDraftSummaryMetadataByUserAndFormAsync(Guid userId, Guid formTemplateId);
        Task<List<FormResponseWithMetadata>> GetCompletedSummaryMetadataByUserAndFormAsync(Guid userId, Guid formTemplateId);
        Task<List<FormResponseWithMetadata>> GetCompletedSummaryMetadataByUserAsync(Guid userId);
        Task<List<FormResponseWithMetadata>> GetEmailForLaterSummaryMetadataByUserAsync(Guid userId);
        Task<List<FormResponseWithMetadata>> GetPeerSummaryMetadataByUserAsync(Guid userId);
        Task<List<FormResponseWithMetadata>> GetFlaggedSummaryMetadataByUserAsync(Guid userId);
        Task<List<FormResponseWithMetadata>> GetFlaggedSummaryMetadataByUserAndSectionIdsAsync(Guid userId, List<string> sectionIds);
        /// <summary>
        /// Keyed by a list of string who-for ids rather than by a single Guid user id.
        /// </summary>
        Task<List<FormResponseWithMetadata>> GetHeldBackSummaryMetadataForUsersAsync(List<string> whoForIds);
        /// <summary>
        /// whoForId is a string here, while formTemplateId stays a Guid.
        /// </summary>
        Task<FormResponseWithMetadata> GetLatestCompletedByUserAndFormAsync(Guid formTemplateId, string whoForId);
        /// <summary>
        /// Finds the latest completed answer to an item by its reference and item type. The plural
        /// form takes lists of references and item types and returns a list of answers.
        /// </summary>
        Task<BaseItemResponseModel> GetLatestCompletedQuestionByUserAndReferenceAsync(string reference, string whoForId, string itemType);
        Task<List<BaseItemResponseModel>> GetLatestCompletedQuestionByUserAndReferencesAsync(List<string> references, string whoForId, List<string> itemTypes);
        Task<List<FormResponseWithMetadata>> GetEmailForLaterByUserAndFormAsync(Guid userId, Guid formTemplateId, string sectionId);
        Task<List<FormResponseWithMetadata>> GetPeerByUserAndFormAsync(Guid userId, Guid formTemplateId, string sectionId);
        Task<List<FormResponseWithMetadata>> GetEmailForLaterByUserAndAndSectionsAsync(Guid userId, List<string> sectionIds);
        Task<List<FormResponseWithMetadata>> GetPeerByUserAndAndSectionsAsync(Guid userId, List<string> sectionIds);
        public Task<List<FormResponseWithMetadata>> GetDraftSummaryMetadataByUserAndSectionAsync(Guid userId, string sectionId);
        public Task<List<FormResponseWithMetadata>> GetDraftSummaryMetadataByUserAndSectionsAsync(Guid userId, List<string> sectionIds);
        public Task<List<FormResponseWithMetadata>> GetDraftSummaryMetadataByUserAndSubjectAndSectionsAsync(Guid userId, Guid subjectId, List<string> sectionIds);
        public Task<List<FormResponseWithMetadata>> GetCompletedSummaryMetadataByUserAndSectionsAsync(Guid userId, List<string> sectionIds);
        /// <summary>
        /// Update takes the acting user id as a string and returns a bool, while upsert returns a
        /// FormResponseWithMetadata.
        /// </summary>
        public Task<bool> UpdateResponseWithMetadataAsync(
            FormResponseWithMetadata model, 
            string userId, 
            string tenantId, 
            string organisationHierarchy,
            string defaultLocale);
        Task<FormResponseWithMetadata> UpsertResponseWithMetadataAsync(FormResponseWithMetadata model,
            string tenantId, string organisationHierarchy, string defaultLocale);
        /// <summary>
        /// Flagging takes a user id as well as the response id; unflag, release and the two return
        /// calls take only the response id.
        /// </summary>
        Task<bool> FlagResponseWithMetadataAsync(Guid id, string userId);
        Task<bool> UnflagResponseWithMetadataAsync(Guid id);
        Task<bool> ReleaseResponseWithMetadataAsync(Guid id);
        /// <summary>
        /// Bulk release for several user Guids, scoped to one form template and one section.
        /// </summary>
        Task<bool> ReleaseResponsesForUsersAndFormAsync(Guid formTemplateId, string sectionId, List<Guid> userIds);
        /// <summary>
        /// Moving takes a FormMoveRequest plus the same tenant, hierarchy and locale context that
        /// creation takes.
        /// </summary>
        Task<bool> MoveResponseWithMetadataAsync(Guid id, FormMoveRequest moveRequest, 
            string tenantId, string organisationHierarchy, string defaultLocale);
        Task<bool> ReturnResponseWithMetadataAsync(Guid id);
        Task<bool> ReturnEmailForLaterResponseWithMetadataAsync(Guid id);

        /// <summary>
        /// Question persistence works on a single BaseItemResponseModel for a who-for Guid rather
        /// than on a whole form response. Deletion is by response id.
        /// </summary>
        Task<BaseItemResponseModel> CreateQuestionPersistenceAsync(Guid whoForId, BaseItemResponseModel baseResponse);
        Task<bool> DeleteQuestionPersistenceAsync(Guid responseId);
        /// <summary>
        /// Distinct instance ids are fetched for a user given as a string. The two calls below list
        /// the ids of every response, or of drafts only.
        /// </summary>
        Task<List<string>> GetDistinctInstanceIdsForUser(string userId);
        Task<List<Guid>> GetAllFormResponseIds();
        Task<List<Guid>> GetAllDraftFormResponseIds();
    }
}
