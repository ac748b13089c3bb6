/*
 * Checks CompetencyAssessmentContext with no database. It builds the context's EF model offline
 * through OfflineModel and compares its table list, then calls GetProgress and GetParentEvidence
 * on entities built in memory. Each test makes its own context and entities, so the tests share no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Backend.Net48.Tests.EventManager;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using SYNEMEX.JALNEBEX.CompetencyAssessment.Dao;
using SYNEMEX.JALNEBEX.CompetencyAssessment.Domain;
using SYNEMEX.JALNEBEX.EvidenceManager.Domain;
using Xunit;

namespace Backend.Net48.Tests.CompetencyAssessment
{
    public class CompetencyAssessmentContextTests
    {
        [Fact]
        public void ModelBuildsOfflineOverTheMigrationsTables()
        {
            // OfflineModel.Tables returns the names sorted, so this list must stay in sorted
            // order. Adding, dropping or renaming a mapped table makes the equality fail.
            Assert.Equal(
                new[] { "AssessmentCompetencies", "AssessmentDisciplineExperts", "AssessmentGroups", "AssessmentJobRoles", "AssessmentResponses", "Assessments", "AssessmentTemplates", "AssessmentTemplateStatusAudits", "AssessmentUsers", "CompetencyEvidenceResponses" },
                OfflineModel.Tables(new CompetencyAssessmentContext()));
        }

        /// <summary>
        /// Rows: a stored 40 that is in progress comes back as 40, and a stored 150 that is
        /// completed comes back as 100.
        /// </summary>
        [Theory]
        [InlineData(40, Assessment.AssessmentStatus.INPROGRESS, 40)]
        [InlineData(150, Assessment.AssessmentStatus.COMPLETED, 100)]
        public void StoredProgressIsReturnedCappedAt100(int stored, Assessment.AssessmentStatus status, double expected)
        {
            var assessment = new Assessment { Id = Guid.NewGuid(), Progress = stored, Status = status };

            // The first and third arguments are null, so the result can only come from the
            // assessment's own Progress and Status.
            Assert.Equal(expected, new CompetencyAssessmentContext().GetProgress(null, assessment, null));
        }

        [Fact]
        public void CriterionTakesTheEvidenceOfItsNearestAncestorThatHasAny()
        {
            // The chain is built through ParentId: criterion → group → root.
            var root = new Competency { Id = Guid.NewGuid(), Name = "root" };
            var group = new Competency { Id = Guid.NewGuid(), ParentId = root.Id, Name = "group" };
            var criterion = new Competency { Id = Guid.NewGuid(), ParentId = group.Id, Name = "criterion" };
            var competencies = new List<Competency> { root, group, criterion };
            // Evidence is tied to a competency by PrimaryObjectId. Only the root's item is
            // Mandatory.
            var onRoot = new EvidenceItem { Id = Guid.NewGuid(), PrimaryObjectId = root.Id.Value, Mandatory = true };
            var onGroup = new EvidenceItem { Id = Guid.NewGuid(), PrimaryObjectId = group.Id.Value };
            var context = new CompetencyAssessmentContext();

            // Both ancestors have evidence. Only the nearest one, group, counts, so onRoot is left
            // out.
            Assert.Equal(new[] { onGroup }, context.GetParentEvidence(criterion.Id.Value, Guid.Empty, true, new List<EvidenceItem> { onRoot, onGroup }, competencies));
            // Group has no evidence, so the walk goes on past it to root.
            Assert.Equal(new[] { onRoot }, context.GetParentEvidence(criterion.Id.Value, Guid.Empty, true, new List<EvidenceItem> { onRoot }, competencies));
            // An id that is in no competency of the list has no ancestors, so nothing is returned.
            Assert.Empty(context.GetParentEvidence(Guid.NewGuid(), Guid.Empty, true, new List<EvidenceItem> { onRoot }, competencies));
        }
    }
}
