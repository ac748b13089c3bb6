/*
 * Declares the asynchronous storage contract for form responses with metadata, exchanged as
 * FormResponseWithMetadata, plus single-question answers as BaseItemResponseModel. Callers create,
 * update or upsert a response, fetch one by id, or query lists by user combined with form
 * template, section ids or subject. The list queries are split by state names such as draft,
 * completed, flagged, peer, held back and email for later. Separate members change that state by
 * flag, unflag, release, return and move.
 */
using Synemex.Forms.Domain.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Synemex.Forms.Domain.Contracts
{
    public interface IResponseMetadataDataService
    {
        Task<FormResponseWithMetadata> CreateAsync(FormResponseWithMetadata formResponse);
        /// <summary>
        /// Unlike most members, the caller passes the container and database names, as ReturnAsync
        /// also does.
        /// </summary>
        Task<bool> DeleteAsync(Guid id, string deleter, string containerName, string databaseName);
        Task<FormResponseWithMetadata> GetByIdAsync(Guid id);

        Task<List<FormResponseWithMetadata>> GetDraftsByUserAndFormAsync(Guid userId, Guid FormTemplateId);
        Task<List<FormResponseWithMetadata>> GetCompletedByUserAndFormAsync(Guid userId, Guid FormTemplateId);
        Task<List<FormResponseWithMetadata>> GetCompletedByUserAsync(Guid userId);
        Task<List<FormResponseWithMetadata>> GetEmailForLaterByUserAsync(Guid userId);
        Task<List<FormResponseWithMetadata>> GetPeerByUserAsync(Guid userId);
        Task<List<FormResponseWithMetadata>> GetFlaggedByUserAsync(Guid userId);
        Task<List<FormResponseWithMetadata>> GetFlaggedByUserAndSectionIdsAsync(Guid userId, List<string> sectionIds);
        Task<List<FormResponseWithMetadata>> GetHeldBackForUsersAsync(List<string> whoForIds);
        /// <summary>
        /// Parameter order differs from its neighbours: the form template id comes first, and the
        /// person is a string whoForId rather than a Guid userId.
        /// </summary>
        Task<FormResponseWithMetadata> GetLatestCompletedByUserAndFormAsync(Guid FormTemplateId, string whoForId);
        Task<List<FormResponseWithMetadata>> GetEmailForLaterByUserAndFormAsync(Guid userId, Guid FormTemplateId, string sectionId);
        Task<List<FormResponseWithMetadata>> GetPeerByUserAndFormAsync(Guid userId, Guid FormTemplateId, string sectionId);
        Task<List<FormResponseWithMetadata>> GetEmailForLaterByUserAndAndSectionsAsync(Guid userId, List<string> sectionIds);
        Task<List<FormResponseWithMetadata>> GetPeerByUserAndAndSectionsAsync(Guid userId, List<string> sectionIds);

        Task<List<FormResponseWithMetadata>> GetDraftsByUserAndSectionAsync(Guid userId, string sectionId);
        Task<List<FormResponseWithMetadata>> GetDraftsByUserAndSectionIdsAsync(Guid userId, List<string> sectionIds);

        Task<List<FormResponseWithMetadata>> GetDraftsByUserAndSubjectAndSectionIdsAsync(Guid userId,Guid subjectId, List<string> sectionIds);

        Task<List<FormResponseWithMetadata>> GetCompletedByUserAndSectionIdsAsync(Guid userId, List<string> sectionIds);
        /// <summary>
        /// UpdateAsync reports only a bool, while UpsertAsync and CreateAsync return a
        /// FormResponseWithMetadata.
        /// </summary>
        Task<bool> UpdateAsync(FormResponseWithMetadata formResponse);
        Task<FormResponseWithMetadata> UpsertAsync(FormResponseWithMetadata formResponse);
        /// <summary>
        /// List form of the method below, taking several references and item types in one call.
        /// </summary>
        Task<List<BaseItemResponseModel>> GetLatestCompletedQuestionByUserAndReferencesAsync(List<string> references, string whoForId, List<string> itemTypes);
        Task<BaseItemResponseModel> GetLatestCompletedQuestionByUserAndReferenceAsync(string reference, string whoForId, string itemType);
        Task<bool> FlagAsync(Guid id, string flagger);
        Task<bool> UnflagAsync(Guid id);
        Task<bool> ReleaseAsync(Guid id);
        /// <summary>
        /// Batch counterpart of ReleaseAsync, scoped to one form template and section for a list of
        /// user ids.
        /// </summary>
        Task<bool> ReleaseResponsesForUsersAndFormAsync(Guid formTemplateId, string sectionId, List<Guid> userIds);
        Task<FormResponseWithMetadata> MoveAsync(Guid id, FormMoveRequest moveRequest);
        Task<bool> ReturnAsync(Guid id, string containerName, string databaseName);
        Task<bool> ReturnEmailForLaterAsync(Guid id);
        /// <summary>
        /// whoForId is a Guid here but a string in the question lookups above, so callers convert
        /// between the two forms.
        /// </summary>
        Task<BaseItemResponseModel> CreateQuestionPersistenceAsync(Guid whoForId, BaseItemResponseModel baseResponse);
        Task<bool> DeleteQuestionPersistenceAsync(Guid responseId);

        Task<List<string>> GetDistinctInstanceIdsForUserAsync(string userId);

        /// <summary>
        /// These two return only ids and take no filter.
        /// </summary>
        Task<List<Guid>> GetAllFormResponseIdsAsync();
        Task<List<Guid>> GetAllDraftFormResponseIdsAsync();
    }
}
