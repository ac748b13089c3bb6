/*
 * Contract for storing, reading and removing assessment responses; Create and CreateItem supply
 * new response and evidence-item objects, and a second Add overload takes a response with one
 * evidence item and returns an AssessmentResponse.
 */
using System;
using SYNEMEX.JALNEBEX.CompetencyAssessment.Domain.Models;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain.DataContracts
{
    /// <summary>
    /// Assessment responses sent from devices, and their evidence items.
    /// </summary>
    public interface IAssessmentResponse
    {
        void Add(AssessmentResponse response);

        AssessmentResponse GetById(Guid id);

        /// <summary>
        /// Looks a response up by the assessment it answers rather than by its own id.
        /// </summary>
        AssessmentResponse GetByAssessmentId(Guid id);

        AssessmentResponse Create();

        void Delete(Guid id);

        void DeleteAll();

        CompetencyEvidenceResponse CreateItem();

        AssessmentResponse Add(AssessmentResponse response, CompetencyEvidenceResponse responseItem);

        void Update(AssessmentResponse response);
    }
}
