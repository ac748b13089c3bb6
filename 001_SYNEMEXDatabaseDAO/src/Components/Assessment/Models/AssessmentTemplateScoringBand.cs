/*
 * Has the same shape as the allocated assessment scoring band but is tied to an assessment
 * template by integer id: score range, percentage range, feedback text and ordinal under a Guid
 * key.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class AssessmentTemplateScoringBand
    {
        public Guid Id { get; set; }
        public int AssessmentTemplateId { get; set; }
        public int Start { get; set; }
        public int End { get; set; }
        public string Feedback { get; set; }
        public int Ordinal { get; set; }

        //New columns to support searching for scoringbands by Percentage scores
        public int StartPercentage { get; set; }
        public int EndPercentage { get; set; }
    }
}
