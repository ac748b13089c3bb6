/*
 * An Entity Framework context for competency assessments. It maps assessment templates,
 * assessments, scored competencies, job roles, groups, users, discipline experts, status audits
 * and response sets. Most sets get helpers to find a row, return filtered IQueryable results,
 * save, delete, and copy fields onto a tracked row; each write helper calls SaveChanges itself.
 * Deleting a template removes its assessments, job roles and discipline experts one by one before
 * the template goes. The analysis methods read framework competencies and target criteria through
 * FrameworkManagerDao, and evidence through EvidenceManagerContext. From these they work out
 * target totals, target averages and an assessment's completion percentage, which UpdateProgress
 * writes back through UpdateAssessment.
 */
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using log4net;
using SYNEMEX.JALNEBEX.CompetencyAssessment.Domain;
using SYNEMEX.JALNEBEX.CompetencyAssessment.Domain.Models;
using SYNEMEX.JALNEBEX.DataInterface.EF;
using SYNEMEX.JALNEBEX.EvidenceManager.Dao;
using SYNEMEX.JALNEBEX.EvidenceManager.Domain;
using SYNEMEX.JALNEBEX.FrameworkManager.Dao;
using SYNEMEX.JALNEBEX.Users.Domain;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using static SYNEMEX.JALNEBEX.CompetencyAssessment.Domain.Assessment;
using static SYNEMEX.JALNEBEX.CompetencyAssessment.Domain.AssessmentTemplate;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao
{
    public class CompetencyAssessmentContext : BaseContext
    {
        protected SYNEMEXContext SynemexContext;

        public DbSet<AssessmentTemplate> AssessmentTemplates { get; set; }

        /// <summary>
        /// The framework data goes through a separate SYNEMEXContext that this context creates and
        /// owns. It is passed to the FrameworkManagerDao instances in the analysis methods, while
        /// other methods create their own.
        /// </summary>
        public CompetencyAssessmentContext() : base("name=CompetencyAssessmentDatabase")
        {
            SynemexContext = new SYNEMEXContext();
        }

        public DbSet<AssessmentCompetency> AssessmentCompetencies { get; set; }

        public DbSet<AssessmentJobRole> AssessmentJobRoles { get; set; }

        public DbSet<AssessmentUser> AssessmentUsers { get; set; }

        public DbSet<Assessment> Assessments { get; set; }
        public DbSet<AssessmentGroup> AssessmentGroups { get; set; }

        public DbSet<AssessmentTemplateStatusAudit> AssessmentTemplateStatusAudits { get; set; }

        public IDbSet<AssessmentResponse> AssessmentResponses { get; set; }

        public IDbSet<CompetencyEvidenceResponse> CompetencyEvidenceResponses { get; set; }

        public DbSet<AssessmentDisciplineExpert> AssessmentDisciplineExperts { get; set; }

        #region "Templates"
        /// <summary>
        /// Find looks among entities this context already tracks before it queries the database,
        /// and returns null when no row has the key.
        /// </summary>
        public AssessmentTemplate GetAssessmentTemplateById(Guid id)
        {
            return AssessmentTemplates.Find(id);
        }

        /// <summary>
        /// A null Type counts as TEMPLATE here. The typed overload below uses plain equality, which
        /// never matches null rows.
        /// </summary>
        public IQueryable<AssessmentTemplate> GetAllAssessmentTemplates()
        {
            return AssessmentTemplates.Where(a => a.Type == AssessmentTemplateType.TEMPLATE || a.Type == null);
        }

        /// <summary>
        /// Passing TEMPLATE can return fewer rows than the parameterless overload, because rows
        /// whose Type is null do not match.
        /// </summary>
        public IQueryable<AssessmentTemplate> GetAllAssessmentTemplates(AssessmentTemplateType templateType)
        {
            return AssessmentTemplates.Where(a => a.Type == templateType);
        }

        /// <summary>
        /// Filters on Status alone, so rows of every Type, including null, can come back.
        /// </summary>
        public IQueryable<AssessmentTemplate> GetAllActiveAssessmentTemplatesByStatus(AssessmentTemplateStatus status)
        {
            return AssessmentTemplates.Where(a => a.Status == status);
        }

        public IQueryable<AssessmentTemplate> GetAllAssessmentTemplatesByFramework(Guid framework)
        {
            return AssessmentTemplates.Where(a => a.Framework == framework);
        }

        public IQueryable<AssessmentTemplate> GetAssessmentTemplateByAuthor(Guid userid)
        {
            return AssessmentTemplates.Where(a => a.Author == userid);
        }

        /// <summary>
        /// Organisation and author must both match, and a null Type is kept along with TEMPLATE.
        /// </summary>
        public IQueryable<AssessmentTemplate> GetAssessmentTemplatesByOrganisationandAuthor(Guid orgId, Guid userid)
        {
            return AssessmentTemplates.Where(a => a.Organisation == orgId && a.Author == userid && (a.Type == AssessmentTemplateType.TEMPLATE || a.Type == null));
        }

        /// <summary>
        /// Equality with asstype drops rows whose Type is null.
        /// </summary>
        public IQueryable<AssessmentTemplate> GetAssessmentTemplatesByOrganisationandAuthor(Guid orgId, Guid userid, AssessmentTemplateType asstype)
        {
            return AssessmentTemplates.Where(a => a.Organisation == orgId && a.Author == userid && a.Type == asstype);
        }

        /// <summary>
        /// A null Type is kept along with TEMPLATE, as in GetAllAssessmentTemplates().
        /// </summary>
        public IQueryable<AssessmentTemplate> GetAssessmentTemplatesByOrganisation(Guid orgId)
        {
            return AssessmentTemplates.Where(a => a.Organisation == orgId && (a.Type == AssessmentTemplateType.TEMPLATE || a.Type == null));
        }

        public IQueryable<AssessmentTemplate> GetAssessmentTemplatesByOrganisation(Guid orgId, AssessmentTemplateType asstype)
        {
            return AssessmentTemplates.Where(a => a.Organisation == orgId && a.Type == asstype);
        }



        /// <summary>
        /// The insert is committed at once, so each call is its own SaveChanges.
        /// </summary>
        public AssessmentTemplate SaveAssessmentTemplate(AssessmentTemplate assessmentTemplate)
        {
            var returnAssessmentTemplate = AssessmentTemplates.Add(assessmentTemplate);
            SaveChanges();
            return returnAssessmentTemplate;
        }

        /// <summary>
        /// Null input is ignored. The template must have an Id, since Id.Value is read. Dependants
        /// go first, in the order assessments, job roles, discipline experts, and the template goes
        /// last. Each helper commits on its own, so an exception part way leaves the earlier
        /// deletions saved.
        /// </summary>
        public void DeleteAssessmentTemplate(AssessmentTemplate assessmentTemplate)
        {
            if (assessmentTemplate == null)
                return;

            var id = assessmentTemplate.Id;
            // ToList runs the query before the loop, so removing rows inside it does not work
            // against an open query.
            foreach (var item in GetAssessmentsByTemplate(id.Value).ToList())
            {
                DeleteAssessment(item);
            }

            foreach (var item in GetAssessmentJobRolesByAssessmentId(assessmentTemplate.Id.Value).ToList())
            {
                DeleteAssessmentJobRole(item);
            }

            foreach (var item in GetAssessmentDisciplineExpertByAssessmentId(assessmentTemplate.Id.Value).ToList())
            {
                DeleteAssessmentDisciplineExpert(item);
            }

            // Users, groups and status audits tied to the template are not removed by this method.
            AssessmentTemplates.Remove(assessmentTemplate);
            SaveChanges();
        }

        /// <summary>
        /// Only the templates that GetAllAssessmentTemplates() returns, meaning TEMPLATE or null
        /// Type, are deleted, and other types stay. Each template is cleared as in
        /// DeleteAssessmentTemplate and saved before the next one starts.
        /// </summary>
        public void DeleteAllAssessmentTemplates()
        {
            foreach (var item in GetAllAssessmentTemplates().ToList())
            {
                var id = item.Id;
                foreach (var itemAssessment in GetAssessmentsByTemplate(id.Value).ToList())
                {
                    DeleteAssessment(itemAssessment);
                }


                foreach (var itemjobRole in GetAssessmentJobRolesByAssessmentId(item.Id.Value).ToList())
                {
                    DeleteAssessmentJobRole(itemjobRole);
                }

                foreach (var itemExpert in GetAssessmentDisciplineExpertByAssessmentId(item.Id.Value).ToList())
                {
                    DeleteAssessmentDisciplineExpert(itemExpert);
                }

                AssessmentTemplates.Remove(item);
                SaveChanges();
            }
        }

        /// <summary>
        /// Copies each listed property onto the tracked row found by Id and saves; any property not
        /// listed keeps its stored value. When the Id is missing, Find returns null and the first
        /// assignment throws NullReferenceException. The tracked entity is returned, typed as
        /// object.
        /// </summary>
        public object UpdateAssessmentTemplate(AssessmentTemplate assessmentTemplate)
        {
            var entity = AssessmentTemplates.Find(assessmentTemplate.Id);
            entity.Name = assessmentTemplate.Name;
            entity.Description = assessmentTemplate.Description;
            entity.Created = assessmentTemplate.Created;
            entity.StartDate = assessmentTemplate.StartDate;
            entity.Deadline = assessmentTemplate.Deadline;
            entity.Author = assessmentTemplate.Author;
            entity.Organisation = assessmentTemplate.Organisation;
            entity.Status = assessmentTemplate.Status;
            entity.DisciplineExpert = assessmentTemplate.DisciplineExpert;
            entity.JointReview = assessmentTemplate.JointReview;
            entity.Reviewer = assessmentTemplate.Reviewer;
            entity.Updated = assessmentTemplate.Updated;
            entity.Framework = assessmentTemplate.Framework;
            entity.Frequency = assessmentTemplate.Frequency;
            entity.Type = assessmentTemplate.Type;
            entity.BlankAssessment = assessmentTemplate.BlankAssessment;
            entity.DefaultLevel = assessmentTemplate.DefaultLevel;
            SaveChanges();
            return entity;
        }
        #endregion

        #region "AssessmentCompetency"
        public AssessmentCompetency GetAssessmentCompetencyById(Guid id)
        {
            return AssessmentCompetencies.Find(id);
        }

        /// <summary>
        /// Gives null when nothing matches. When several rows match, the query has no ordering, so
        /// the database decides which one comes back.
        /// </summary>
        public AssessmentCompetency GetAssessmentCompetencyByCompetencyIdAndAssessmentId(Guid competencyId, Guid assessmentId)
        {
            return AssessmentCompetencies.FirstOrDefault(a => a.CompetencyId == competencyId && a.AssessmentId == assessmentId);
        }

        public IQueryable<AssessmentCompetency> GetAllAssessmentCompetencies()
        {
            return AssessmentCompetencies.AsQueryable();
        }

        public IQueryable<AssessmentCompetency> GetAssessmentCompetenciesByAssessmentId(Guid assessmentId)
        {
            return AssessmentCompetencies.Where(a => a.AssessmentId == assessmentId);
        }

        public IQueryable<AssessmentCompetency> GetAssessmentCompetenciesByAssessmentAndUserId(Guid assessmentId, Guid userId)
        {
            // The filter on the owning assessment's UserId goes through the Assessment navigation
            // property, which adds a join to the generated query.
            return AssessmentCompetencies.Where(a => a.AssessmentId == assessmentId && a.Assessment.UserId == userId);
        }

        /// <summary>
        /// In this two-argument overload the first argument is matched against CompetencyId and the
        /// second against the owning assessment's UserId.
        /// </summary>
        public IQueryable<AssessmentCompetency> GetAssessmentCompetenciesByUserId(Guid competencyId, Guid userId)
        {
            return AssessmentCompetencies.Where(a => a.Assessment.UserId == userId && a.CompetencyId == competencyId);
        }

        public IQueryable<AssessmentCompetency> GetAssessmentCompetenciesByUserId(Guid userId)
        {
            return AssessmentCompetencies.Where(a => a.Assessment.UserId == userId);
        }

        /// <summary>
        /// The assessment id comes first and the competency id second, both matched exactly.
        /// </summary>
        public IQueryable<AssessmentCompetency> GetAssessmentCompetenciesByAssessmentId(Guid assessmentId, Guid competencyId)
        {
            return AssessmentCompetencies.Where(a => a.AssessmentId == assessmentId && a.CompetencyId == competencyId);
        }

        public AssessmentCompetency SaveAssessmentCompetency(AssessmentCompetency assessmentCompetency)
        {
            var returnAssessmentCompetency = AssessmentCompetencies.Add(assessmentCompetency);
            SaveChanges();
            return returnAssessmentCompetency;
        }

        /// <summary>
        /// Null is ignored. Remove needs a row this context tracks, such as one it returned itself.
        /// </summary>
        public void DeleteAssessmentCompetency(AssessmentCompetency assessmentCompetency)
        {
            if (assessmentCompetency == null)
                return;

            AssessmentCompetencies.Remove(assessmentCompetency);
            SaveChanges();
        }

        /// <summary>
        /// The first SaveChanges flushes any pending changes before rows are marked. All removals
        /// are then committed together by one final SaveChanges, while the other DeleteAll methods
        /// save after each row.
        /// </summary>
        public void DeleteAllAssessmentCompetencies()
        {
            var query = GetAllAssessmentCompetencies().ToList();
            SaveChanges();
            foreach (var item in query)
            {
                AssessmentCompetencies.Remove(item);
            }
            SaveChanges();
        }

        /// <summary>
        /// AssessmentId and CompetencyId are overwritten too, so this can move the row to another
        /// assessment or competency; Id is used only to find it.
        /// </summary>
        public object UpdateAssessmentCompetency(AssessmentCompetency assessmentCompetency)
        {
            var entity = AssessmentCompetencies.Find(assessmentCompetency.Id);
            entity.AssessmentId = assessmentCompetency.AssessmentId;
            entity.CompetencyId = assessmentCompetency.CompetencyId;
            entity.Score = assessmentCompetency.Score;
            entity.Updated = assessmentCompetency.Updated;
            SaveChanges();
            return entity;
        }
        #endregion

        #region "AssessmentJobRole"
        public AssessmentJobRole GetAssessmentJobRoleById(Guid id)
        {
            return AssessmentJobRoles.Find(id);
        }

        public IQueryable<AssessmentJobRole> GetAllAssessmentJobRoles()
        {
            return AssessmentJobRoles.AsQueryable();
        }

        /// <summary>
        /// The argument is compared with AssessmentTemplateId, so callers pass a template id.
        /// </summary>
        public IQueryable<AssessmentJobRole> GetAssessmentJobRolesByAssessmentId(Guid assessmentTemplateId)
        {
            return AssessmentJobRoles.Where(a => a.AssessmentTemplateId == assessmentTemplateId);
        }

        public IQueryable<AssessmentJobRole> GetAssessmentjobRolesByJobRoleId(Guid jobRoleId)
        {
            return AssessmentJobRoles.Where(a => a.JobRoleId == jobRoleId);
        }

        public AssessmentJobRole SaveAssessmentJobRole(AssessmentJobRole assessmentJobRole)
        {
            AssessmentJobRoles.Add(assessmentJobRole);
            SaveChanges();
            return assessmentJobRole;
        }

        public void DeleteAssessmentJobRole(AssessmentJobRole assessmentJobRole)
        {
            if (assessmentJobRole == null)
                return;

            AssessmentJobRoles.Remove(assessmentJobRole);
            SaveChanges();
        }

        /// <summary>
        /// Each removal is committed on its own, so an exception stops the loop with the earlier
        /// rows already deleted.
        /// </summary>
        public void DeleteAllAssessmentJobRoles()
        {
            var query = GetAllAssessmentJobRoles().ToList();
            foreach (var item in query)
            {
                AssessmentJobRoles.Remove(item);
                SaveChanges();
            }
        }

        public object UpdateAssessmentJobRole(AssessmentJobRole assessmentJobRole)
        {
            var entity = AssessmentJobRoles.Find(assessmentJobRole.Id);
            entity.AssessmentTemplateId = assessmentJobRole.AssessmentTemplateId;
            entity.JobRoleId = assessmentJobRole.JobRoleId;
            SaveChanges();
            return entity;
        }
        #endregion

        #region "AssessmentGroup"
        public AssessmentGroup GetAssessmentGroupById(Guid id)
        {
            return AssessmentGroups.Find(id);
        }

        public IQueryable<AssessmentGroup> GetAllAssessmentGroups()
        {
            return AssessmentGroups.AsQueryable();
        }

        /// <summary>
        /// The argument is compared with UserId, not with any group column.
        /// </summary>
        public IQueryable<AssessmentGroup> GetAssessmentGroupsByGroupId(Guid userId)
        {
            return AssessmentGroups.Where(a => a.UserId == userId);
        }

        public IQueryable<AssessmentGroup> GetAssessmentGroupsByAssessmentTemplateId(Guid templateId)
        {
            // Matches groups by the template they belong to.
            return AssessmentGroups.Where(a => a.AssessmentTemplateId == templateId);
        }

        public AssessmentGroup SaveAssessmentGroup(AssessmentGroup assessmentGroup)
        {
            var returnAssessmentGroup = AssessmentGroups.Add(assessmentGroup);
            SaveChanges();
            return returnAssessmentGroup;
        }

        public void DeleteAssessmentGroup(AssessmentGroup assessmentGroup)
        {
            if (assessmentGroup == null)
                return;

            AssessmentGroups.Remove(assessmentGroup);
            SaveChanges();
        }

        public void DeleteAllAssessmentAssessmentGroups()
        {
            var query = GetAllAssessmentGroups().ToList();
            foreach (var item in query)
            {
                AssessmentGroups.Remove(item);
                SaveChanges();
            }
        }

        /// <summary>
        /// Updated is stamped with this process's local time rather than copied from the argument.
        /// </summary>
        public object UpdateAssessmentGroup(AssessmentGroup assessmentGroup)
        {
            var entity = AssessmentGroups.Find(assessmentGroup.Id);
            entity.AssessmentTemplateId = assessmentGroup.AssessmentTemplateId;
            entity.Status = assessmentGroup.Status;
            entity.UserId = assessmentGroup.UserId;
            entity.Updated = DateTime.Now;
            SaveChanges();
            return entity;
        }
        #endregion

        #region "Assessments"
        public Assessment GetAssessmentById(Guid id)
        {
            var entity = Assessments.Find(id);
            return entity;
        }
        
        /// <summary>
        /// Returns the user's other self-assessments whose template uses the given framework; the
        /// assessment passed in is left out by Id.
        /// </summary>
        public IQueryable<Assessment> GetPreviousAssessmentsByUserId(Guid assessmentId, Guid userId, Guid frameworkId)
        {
            return Assessments.Where(a => a.UserId == userId && a.Type == AssessmentType.SELFASSESSMENT && a.Id != assessmentId && a.AssessmentTemplate.Framework == frameworkId);
        }

        public IQueryable<Assessment> GetAllAssessments()
        {
            return Assessments.AsQueryable();
        }

        public IQueryable<Assessment> GetAssessmentsByUserAndType(Guid userId, AssessmentType assessmentType)
        {
            return Assessments.Where(a => a.UserId == userId && a.Type == assessmentType);
        }

        public IQueryable<Assessment> GetAssessmentsByType(AssessmentType assessmentType)
        {
            return Assessments.Where(a => a.Type == assessmentType);
        }

        /// <summary>
        /// With dateStarted true, only assessments with no start date, or a start already in the
        /// past, are returned; with false the date is ignored. The time comparison is part of the
        /// query, so it is taken each time the query runs, not when this method is called.
        /// </summary>
        public IQueryable<Assessment> GetAssessmentsByUserAndType(Guid userId, AssessmentType assessmentType, bool dateStarted)
        {
            if (dateStarted)
            {
                return Assessments.Where(a => a.UserId == userId && a.Type == assessmentType && (a.DateStarted == null || a.DateStarted < DateTime.Now));
            }
            else
            {
                return Assessments.Where(a => a.UserId == userId && a.Type == assessmentType);
            }
        }

        /// <summary>
        /// LastModified must be strictly later than since, so a row modified exactly at since is
        /// left out.
        /// </summary>
        public IQueryable<Assessment> GetAssessmentsByUserAndTypeSince(Guid userId, AssessmentType assessmentType, DateTime since)
        {
            return Assessments.Where(a => a.UserId == userId && a.Type == assessmentType && a.LastModified > since);
        }

        public IQueryable<Assessment> GetAssessmentsByUser(Guid userId)
        {
            return Assessments.Where(a => a.UserId == userId);
        }

        public IQueryable<Assessment> GetAssessmentsByUserAssessmentTemplateId(Guid userId, Guid assessmentTemplateId)
        {
            return Assessments.Where(a => a.UserId == userId && a.AssessmentTemplateId == assessmentTemplateId);
        }

        /// <summary>
        /// The template delete methods use this to find the assessments they remove first.
        /// </summary>
        public IQueryable<Assessment> GetAssessmentsByTemplate(Guid templateId)
        {
            return Assessments.Where(a => a.AssessmentTemplateId == templateId);
        }

        public IQueryable<Assessment> GetAssessmentsByGroup(Guid groupId)
        {
            return Assessments.Where(a => a.Group == groupId);
        }

        public IQueryable<Assessment> GetAssessmentsByGroup(Guid groupId, AssessmentType type)
        {
            return Assessments.Where(a => a.Group == groupId && a.Type == type);
        }

        public Assessment SaveAssessment(Assessment assessment)
        {
            var returnAssessmentGroup = Assessments.Add(assessment);
            SaveChanges();
            return returnAssessmentGroup;
        }

        public void DeleteAssessment(Assessment assessment)
        {
            if (assessment == null)
                return;

            Assessments.Remove(assessment);
            SaveChanges();
        }

        public void DeleteAllAssessments()
        {
            var query = GetAllAssessments().ToList();
            foreach (var item in query)
            {
                Assessments.Remove(item);
                SaveChanges();
            }
        }

        /// <summary>
        /// Only the listed fields are copied; every other property keeps its stored value.
        /// UpdateProgress calls this to save the Progress it has just set, and each other listed
        /// field is copied from the same object.
        /// </summary>
        public object UpdateAssessment(Assessment assessment)
        {
            var entity = Assessments.Find(assessment.Id);

            entity.UserId = assessment.UserId;
            entity.AssessmentTemplateId = assessment.AssessmentTemplateId;
            entity.DateStarted = assessment.DateStarted;
            entity.Group = assessment.Group;
            entity.LastDateUpdated = assessment.LastDateUpdated;
            entity.Status = assessment.Status;
            entity.Type = assessment.Type;
            entity.LinkedAssessmentId = assessment.LinkedAssessmentId;
            entity.Progress = assessment.Progress;
            SaveChanges();
            return entity;
        }
        #endregion

        #region "Audit"
        public AssessmentTemplateStatusAudit GetAssessmentTemplateStatusAuditById(Guid id)
        {
            return AssessmentTemplateStatusAudits.Find(id);
        }

        public IQueryable<AssessmentTemplateStatusAudit> GetAllAssessmentTemplateStatusAudits()
        {
            return AssessmentTemplateStatusAudits.AsQueryable();
        }

        public IQueryable<AssessmentTemplateStatusAudit> GetAssessmentTemplateAuditsAssessmentTemplateId(Guid assessmentTemplateId)
        {
            return AssessmentTemplateStatusAudits.Where(a => a.AssessmentTemplateId == assessmentTemplateId);
        }

        public AssessmentTemplateStatusAudit SaveAssessmentTemplateStatusAudit(AssessmentTemplateStatusAudit assessmentTemplateStatusAudit)
        {
            var returnAssessmentGroup = AssessmentTemplateStatusAudits.Add(assessmentTemplateStatusAudit);
            SaveChanges();
            return returnAssessmentGroup;
        }

        /// <summary>
        /// This overload takes a status audit row, removes it from AssessmentTemplateStatusAudits
        /// and commits. The argument type picks it over the job-role overload.
        /// </summary>
        public void DeleteAssessmentJobRole(AssessmentTemplateStatusAudit assessmentTemplateStatusAudit)
        {
            if (assessmentTemplateStatusAudit == null)
                return;

            AssessmentTemplateStatusAudits.Remove(assessmentTemplateStatusAudit);
            SaveChanges();
        }

        public void DeleteAllAssessmentTemplateStatusAudits()
        {
            var query = GetAllAssessmentTemplateStatusAudits().ToList();
            foreach (var item in query)
            {
                AssessmentTemplateStatusAudits.Remove(item);
                SaveChanges();
            }
        }

        public object UpdateAssessmentTemplateStatusAudit(AssessmentTemplateStatusAudit assessmentTemplateStatusAudit)
        {
            var entity = AssessmentTemplateStatusAudits.Find(assessmentTemplateStatusAudit.Id);
            entity.AssessmentTemplateId = assessmentTemplateStatusAudit.AssessmentTemplateId;
            entity.Author = assessmentTemplateStatusAudit.Author;
            entity.Status = assessmentTemplateStatusAudit.Status;
            entity.Updated = assessmentTemplateStatusAudit.Updated;
            SaveChanges();
            return entity;
        }
        #endregion

        #region AssessmentDisciplineExpertReviewer
        public AssessmentDisciplineExpert GetAssessmentDisciplineExpertById(Guid id)
        {
            return AssessmentDisciplineExperts.Find(id);
        }

        public IQueryable<AssessmentDisciplineExpert> GetAllAssessmentDisciplineExperts()
        {
            return AssessmentDisciplineExperts.AsQueryable();
        }

        /// <summary>
        /// The argument is compared with AssessmentTemplateId, so a template id is expected.
        /// </summary>
        public IQueryable<AssessmentDisciplineExpert> GetAssessmentDisciplineExpertByAssessmentId(Guid assessmentTemplateId)
        {
            return AssessmentDisciplineExperts.Where(a => a.AssessmentTemplateId == assessmentTemplateId);
        }

        public AssessmentDisciplineExpert SaveAssessmentDisciplineExpert(AssessmentDisciplineExpert assessmentDisciplineExpert)
        {
            var returnAssessmentTemplate = AssessmentDisciplineExperts.Add(assessmentDisciplineExpert);
            SaveChanges();
            return returnAssessmentTemplate;
        }

        public void DeleteAssessmentDisciplineExpert(AssessmentDisciplineExpert assessmentDisciplineExpert)
        {
            if (assessmentDisciplineExpert == null)
                return;

            AssessmentDisciplineExperts.Remove(assessmentDisciplineExpert);
            SaveChanges();
        }

        /// <summary>
        /// Each row is removed and saved on its own, as in the other per-row DeleteAll methods.
        /// </summary>
        public void DeleteAllAssessmentDisciplineExpert()
        {
            var query = GetAllAssessmentDisciplineExperts().ToList();
            foreach (var item in query)
            {
                AssessmentDisciplineExperts.Remove(item);
                SaveChanges();
            }
        }

        public object UpdateAssessmentDisciplineExpert(AssessmentDisciplineExpert assessmentDisciplineExpert)
        {
            var entity = AssessmentDisciplineExperts.Find(assessmentDisciplineExpert.Id);
            entity.AssessmentTemplateId = assessmentDisciplineExpert.AssessmentTemplateId;
            entity.Updated = assessmentDisciplineExpert.Updated;
            entity.DisciplineExpertId = assessmentDisciplineExpert.DisciplineExpertId;
            SaveChanges();
            return entity;
        }
        #endregion

        #region "AssessmentUser"
        public AssessmentUser GetAssessmentUserById(Guid id)
        {
            return AssessmentUsers.Find(id);
        }

        public IQueryable<AssessmentUser> GetAllAssessmentUsers()
        {
            return AssessmentUsers.AsQueryable();
        }

        /// <summary>
        /// The argument is compared with AssessmentTemplateId.
        /// </summary>
        public IQueryable<AssessmentUser> GetAssessmentUsersByAssessmentId(Guid assessmentTemplateId)
        {
            return AssessmentUsers.Where(a => a.AssessmentTemplateId == assessmentTemplateId);
        }

        public IQueryable<AssessmentUser> GetAssessmentUsersByUserAndAssessmentId(Guid userId, Guid assessmentTemplateId)
        {
            return AssessmentUsers.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.UserId == userId);
        }

        public IQueryable<AssessmentUser> GetAssessmentUsersByUserId(Guid userId)
        {
            return AssessmentUsers.Where(a => a.UserId == userId);
        }

        public AssessmentUser SaveAssessmentUser(AssessmentUser assessmentUser)
        {
            var returnAssessmentUser = AssessmentUsers.Add(assessmentUser);
            SaveChanges();
            return returnAssessmentUser;
        }

        public void DeleteAssessmentUser(AssessmentUser assessmentUser)
        {
            if (assessmentUser == null)
                return;

            AssessmentUsers.Remove(assessmentUser);
            SaveChanges();
        }

        public void DeleteAllAssessmentUsers()
        {
            var query = GetAllAssessmentUsers().ToList();
            foreach (var item in query)
            {
                AssessmentUsers.Remove(item);
                SaveChanges();
            }
        }

        /// <summary>
        /// Copies template, user and allocation date onto the tracked row and saves; a missing Id
        /// throws on the first assignment.
        /// </summary>
        public object UpdateAssessmentUser(AssessmentUser assessmentUser)
        {
            var entity = AssessmentUsers.Find(assessmentUser.Id);
            entity.AssessmentTemplateId = assessmentUser.AssessmentTemplateId;
            entity.UserId = assessmentUser.UserId;
            entity.DateAllocated = assessmentUser.DateAllocated;
            SaveChanges();
            return entity;
        }
        #endregion

        #region Analysis
        /// <summary>
        /// Sums the assessment's own target criteria when at least one of them is above zero, and
        /// then every target goes into the sum, including zero or negative ones. Otherwise the
        /// framework's target criteria are summed. Example: assessment targets 3, 0 and 2 give 5;
        /// if all assessment targets are 0, framework targets 1, 2 and 4 give 7.
        /// </summary>
        public double GetTargetTotal(Guid assessmentId)
        {
            Assessment assessment = GetAssessmentById(assessmentId);
            AssessmentTemplate assessmentTemplate = assessment.AssessmentTemplate;
            FrameworkManagerDao core = new FrameworkManagerDao(SynemexContext, null);
            List<TargetCriteria> target = core.GetTargetCriteriaByObject(assessment.Id.Value).ToList();     
            if (target.Where(a => a.Target > 0).Any())
            {
                return target.Select(a => a.Target).Sum();
            }
            // Framework.Value throws InvalidOperationException when the template has no framework.
            return core.GetTargetCriteriaByObject(assessment.AssessmentTemplate.Framework.Value).ToList().Select(a => a.Target).Sum();
        }

        /// <summary>
        /// Adds the positive target of each framework competency and divides by the number of those
        /// competencies, then multiplies by 100. A competency with no positive target adds nothing
        /// but still counts in the divisor. Example: three competencies with targets 2, 4 and none
        /// give (2 + 4) / 3 * 100 = 200. A template without a framework returns 0.
        /// </summary>
        public double GetTargetAverage(Guid assessmentId)
        {
            int total = 0;
            AssessmentTemplate assessmentTemplate = GetAssessmentById(assessmentId).AssessmentTemplate;
            double calc = 0;
            FrameworkManagerDao core = new FrameworkManagerDao(SynemexContext, null);
            
            if (assessmentTemplate.Framework.HasValue)
            {               
                List<Competency> criteriaList = core.GetCompetenciesByFrameworkAsList(assessmentTemplate.Framework.Value, false).ToList(); 
                foreach (var competency in criteriaList)
                {
                    if (assessmentTemplate.Id.HasValue)
                    {
                        // The template's id goes in as the first object to search, so in GetTarget
                        // template-level targets win over framework-level ones.
                        int target = GetTarget(competency, assessmentTemplate.Id.Value, assessmentTemplate.Framework.Value);
                        // GetTarget returns either a positive target or -10, so only positive
                        // targets are added.
                        if (target > -10)
                        {
                            total = total + target;
                        }
                    }

                }

                if (!double.IsNaN(total))
                {
                    // An empty framework makes the decimal division throw DivideByZeroException.
                    // This is caught here and gives 0.
                    try
                    {
                        // The cast to decimal comes before the division, so 6 / 4 gives 1.5 rather
                        // than the integer result 1.
                        calc = (double)((decimal)total / criteriaList.Count * 100);
                    }
                    catch (Exception)
                    {
                        calc = 0;
                    }
                    

                }

                return calc;
            }

            return 0;
        }

        /// <summary>
        /// Returns the stored Progress capped at 100. The exception is a Progress of 0 on an
        /// assessment whose status is not NOTSTARTED: that is recomputed and saved through
        /// UpdateProgress, which happens on every call while the result stays 0.
        /// </summary>
        public double GetProgress(User user, Assessment assessment, List<Competency> competencies)
        {
            if (assessment.Progress == 0 && assessment.Status != AssessmentStatus.NOTSTARTED)
            { //This is likely to be a migration of an old assessment

                return UpdateProgress(user, assessment, competencies);
            }
            else
            {
                if (assessment.Progress > 100)
                {
                    return 100;
                }
                else
                {
                    return assessment.Progress;
                }
            }
        }

        /// <summary>
        /// Works out one assessment's completion percentage, stores it in Progress, saves it
        /// through UpdateAssessment and returns it. The denominator is the number of criteria,
        /// meaning competencies with no Category, plus the criteria that need mandatory evidence on
        /// a self-assessment. The numerator is the number of AssessmentCompetency rows for the
        /// assessment plus the mandatory-evidence criteria that have at least one response.
        /// </summary>
        public int UpdateProgress(User user, Assessment assessment, List<Competency> competencies)
        {
            Assessment selectedAssessment = assessment;
            // Evidence items and responses are read through a separate EvidenceManagerContext
            // created for this call.
            EvidenceManagerContext dao = new EvidenceManagerContext();
            double percent = 0;
            // With no list passed in, the framework's criteria are loaded through a new
            // SYNEMEXContext. A list that is passed in also serves as the lookup source for
            // parents in GetParentEvidence.
            if (competencies == null)
            {
                competencies = new FrameworkManagerDao(new SYNEMEXContext(), null).GetAllCompetencies().Where(a => a.Framework == assessment.AssessmentTemplate.Framework && a.Category == null).ToList(); //We only want the criteria
            }
            if (selectedAssessment != null)
            {

                AssessmentTemplate selectedTemplate = selectedAssessment.AssessmentTemplate;

                double totalCriteria = 0;
                int totalMandeCriteria = 0;
                List<Guid> totalMandEvid = new List<Guid>();
                if (selectedTemplate.Framework.HasValue)
                {
                    
                    // Filtering again for Category == null means a passed list that holds
                    // categories still counts only criteria.
                    List<Competency> criteria = competencies.Where(a => a.Category == null).ToList();//We only want the criteria
                    totalCriteria = criteria.Count();



                    // Evidence items attached to the template (compItems) and to the framework
                    // (objItems); the template's items are searched first below.
                    List<EvidenceItem> compItems = dao.GetAllEvidenceItemsBySecondaryObjectId(selectedTemplate.Id.Value, true).ToList();
                    List<EvidenceItem> objItems = dao.GetAllEvidenceItemsBySecondaryObjectId(selectedTemplate.Framework.Value, true).ToList();

                    // Responses whose ObjectId is this assessment's Id; they are matched to
                    // criteria by SecondaryObjectId further down.
                    List<EvidenceResponse> responses = dao.GetAllEvidenceResponses().Where(a => a.ObjectId == selectedAssessment.Id.Value).ToList();

                    if (selectedAssessment.Id != null)
                    {
                        if (selectedAssessment.Type == Assessment.AssessmentType.SELFASSESSMENT)
                        {
                            // For each criterion, the first source that has any evidence items
                            // decides its mandatory evidence. The order is: template items on the
                            // criterion, template items inherited from the nearest ancestor,
                            // framework items on the criterion, then inherited framework items. A
                            // source with items but none mandatory still ends the search, so a
                            // later source cannot add the criterion.
                            foreach (var comps in criteria)
                            {
                                bool cont = false;
                                var items = compItems.Where(item => item.PrimaryObjectId == comps.Id).ToList();
                                if (items.Count > 0)
                                {
                                    foreach (var item in items)
                                    {
                                        // The list works as a set: a criterion id is added at most
                                        // once, however many mandatory items it has.
                                        if (!totalMandEvid.Contains(item.PrimaryObjectId) && item.Mandatory)
                                        {
                                            totalMandEvid.Add(item.PrimaryObjectId);
                                        }
                                    }
                                    cont = true;
                                }

                                if (!cont)
                                {
                                    if (comps.ParentId.HasValue)
                                    {
                                        List<EvidenceItem> parentItems = GetParentEvidence(comps.ParentId.Value, selectedTemplate.Id.Value, true, compItems, competencies).ToList();
                                        if (parentItems.Count > 0)
                                        {
                                            foreach (var item in parentItems)
                                            {
                                                // Inherited items are recorded under the child
                                                // criterion's own id, because responses below are
                                                // matched against criterion ids.
                                                if (!totalMandEvid.Contains(comps.Id.Value) && item.Mandatory)
                                                {
                                                    totalMandEvid.Add(comps.Id.Value);
                                                }
                                            }
                                            cont = true;
                                        }
                                    }
                                }

                                if (!cont)
                                {
                                    var itemsObj = objItems.Where(item => item.PrimaryObjectId == comps.Id).ToList();
                                    if (itemsObj.Count > 0)
                                    {
                                        foreach (var item in itemsObj)
                                        {
                                            if (item.Mandatory && !totalMandEvid.Contains(item.PrimaryObjectId) && item.Mandatory)
                                            {
                                                totalMandEvid.Add(item.PrimaryObjectId);
                                            }
                                        }
                                        cont = true;
                                    }
                                }

                                if (!cont)
                                {
                                    if (comps.ParentId.HasValue)
                                    {
                                        List<EvidenceItem> parentObj = GetParentEvidence(comps.ParentId.Value, selectedTemplate.Framework.Value, true, objItems, competencies).ToList();
                                        if (parentObj.Count > 0)
                                        {
                                            foreach (var item in parentObj)
                                            {
                                                if (!totalMandEvid.Contains(comps.Id.Value) && item.Mandatory)
                                                {
                                                    totalMandEvid.Add(comps.Id.Value);
                                                }
                                            }

                                        }
                                    }
                                }
                            }

                            // Each mandatory-evidence criterion counts once if any response has it
                            // as SecondaryObjectId; the break ends the inner loop after the first
                            // match, so further responses add nothing.
                            foreach (var mandGuid in totalMandEvid)
                            {
                                foreach (var response in responses.Where(a => a.SecondaryObjectId == mandGuid))
                                {
                                    totalMandeCriteria++;
                                    break;
                                }
                                
                            }
                        }

                        // Scored rows are not limited to the criteria list, so answersMax can
                        // exceed max and give more than 100 before the cap below. Example: 4
                        // criteria, 2 of which need mandatory evidence, 3 scored rows and 1
                        // answered mandatory criterion give (3 + 1) / (4 + 2) * 100 = 66.7, which
                        // rounds to 67.
                        double answersMax = GetAssessmentCompetenciesByAssessmentId(selectedAssessment.Id.Value).ToList().Count() + totalMandeCriteria;
                        double max = totalCriteria + totalMandEvid.Count;
                        // With max and answersMax both 0 the result is NaN, which the next check
                        // turns into 0. With max 0 and answersMax above 0 the result is positive
                        // infinity.
                        percent = ((double)answersMax / (double)max) * 100;    
                        if (double.IsNaN(percent))
                        {
                            percent = 0;
                        }

                        // Math.Round without a mode rounds halves to the nearest even number, so
                        // 62.5 becomes 62.
                        percent = Math.Round(percent);


                    }
                }



            }
            if (double.IsNaN(percent))
            {
                percent = 0;
            }
            if (selectedAssessment != null)
            {
                // Convert.ToInt32 throws OverflowException for infinity. The catch acts only on
                // NaN, so after an overflow Progress keeps the value it already had.
                try
                {
                    selectedAssessment.Progress = Convert.ToInt32(percent);
                }
                catch
                {
                    if (double.IsNaN(percent))
                    {
                        selectedAssessment.Progress = 0;
                    }

                }



                // The cap keeps stored progress at 100 or below when extra scored rows push the
                // percentage higher.
                if (selectedAssessment.Progress > 100)
                {
                    selectedAssessment.Progress = 100;
                }

                UpdateAssessment(selectedAssessment);
                return selectedAssessment.Progress;
            }
            // A null assessment saves nothing and reports 0.
            return 0;
        }

        /// <summary>
        /// Climbs the parent chain from the competency with primaryId, looked up in comps, and
        /// returns the items in compItems attached to the first competency that has any. Returns an
        /// empty list when the chain ends before items are found, or when an id is not in comps.
        /// </summary>
        public List<EvidenceItem> GetParentEvidence(Guid primaryId, Guid secondary, bool confirmend, List<EvidenceItem> compItems, List<Competency> comps)
        {
            bool cont = false;
            var finalItems = new List<EvidenceItem>();

            Competency comp = comps.FirstOrDefault(a => a.Id == primaryId);
            if (comp != null)
            {
                var items = compItems.Where(item => item.PrimaryObjectId == comp.Id).ToList();
                if (items.Count > 0)
                {
                    foreach (var item in items)
                    {
                        finalItems.Add(item);
                    }

                    cont = true;
                }

                if (!cont)
                {
                    if (comp.ParentId.HasValue)
                    {
                        // The recursive result replaces finalItems, so only the nearest level with
                        // items is returned, never a mix of levels.
                        finalItems = GetParentEvidence(comp.ParentId.Value, secondary, confirmend, compItems, comps);
                    }
                }
            }



            return finalItems;
        }

        /// <summary>
        /// Static, and opens its own SYNEMEXContext on each call. It looks for target criteria on
        /// the competency for assessmentId, then on its ancestors for that id. It repeats both
        /// steps for frameworkId only when the first stage leaves the -10 marker. The result is a
        /// positive target, or -10 for no usable target.
        /// </summary>
        public static int GetTarget(SYNEMEX.Database.DAO.Components.FrameworkManager.Models.Competency competency, Guid assessmentId, Guid frameworkId)
        {
            FrameworkManagerDao core = new FrameworkManagerDao(new SYNEMEXContext(), null);
            int target = -10;

            Competency comp = competency;
            if (comp != null)
            {
                List<TargetCriteria> crit = core.GetTargetCriteriaByCompetencyAndObjectAsList(comp, assessmentId).ToList();
                if (crit.Count > 0)
                {
                    // When several criteria exist for one pair, the last one enumerated wins, so
                    // the order of the query decides.
                    foreach (TargetCriteria item in crit)
                    {
                        target = item.Target;
                    }
                }
                else
                {
                    target = GetTargetParent(comp, assessmentId);
                }
            }

            // A first-stage criterion with Target 0 sets target to 0, not -10, so the framework is
            // skipped and the method still returns -10. Example: an assessment target of 0 and a
            // framework target of 3 give -10, not 3.
            if (target == -10)
            {
                List<TargetCriteria> crit = core.GetTargetCriteriaByCompetencyAndObject(comp, frameworkId).ToList();
                if (crit.Count > 0)
                {
                    foreach (TargetCriteria item in crit)
                    {
                        target = item.Target;
                    }
                }
                else
                {
                    target = GetTargetParent(comp, frameworkId);
                }
            }

            // Zero and negative targets are reported as -10 as well.
            if (target > 0)
            {
                return target;
            }

            return -10;

        }

        /// <summary>
        /// Starts at the competency's parent, not at the competency itself, and climbs one level
        /// per recursive call, loading each parent with GetCompetencyById. Returns the last Target
        /// of the nearest ancestor with criteria for objectId, or -10 when the chain ends or a
        /// parent id does not resolve. Unlike GetTarget, it returns zero or negative targets
        /// unchanged.
        /// </summary>
        public static int GetTargetParent(Competency comp, Guid objectId)
        {
            FrameworkManagerDao core = new FrameworkManagerDao(new SYNEMEXContext(), null);
            int target = -10;
            if (comp != null)
            {
                if (comp.ParentId.HasValue)
                {
                    var parent = core.GetCompetencyById(comp.ParentId.Value);
                    if (parent != null)
                    {
                        List<TargetCriteria> crit = core.GetTargetCriteriaByCompetencyAndObject(parent, objectId).ToList();
                        if (crit.Count > 0)
                        {
                            foreach (TargetCriteria item in crit)
                            {
                                target = item.Target;
                            }
                        }
                        else
                        {
                            target = GetTargetParent(parent, objectId);
                        }
                    }


                }
            }
            return target;
        }

        /// <summary>
        /// Pre-fills one AssessmentCompetency per criterion of the template's framework. Nothing is
        /// added when the template's DefaultLevel is null; otherwise the score is the defaultLevel
        /// argument, not that stored value. Each row is saved with its own SaveChanges, so a
        /// failure leaves the earlier rows in place, and a second call adds a second set of rows.
        /// </summary>
        public void AddCompetencyAssessmentDefault(Assessment assessment, Guid userId, int defaultLevel)
        {
            FrameworkManagerDao core = new FrameworkManagerDao(new SYNEMEXContext(), null);
            var query = core.GetAllCompetencies().Where(a => a.Framework == assessment.AssessmentTemplate.Framework);
            // Only rows with Category == null count as criteria, the same filter UpdateProgress
            // uses for its denominator.
            var criteria = query.Where(a => a.Category == null).ToList(); //we only want the criteria
            if (assessment.AssessmentTemplate.DefaultLevel.HasValue)
            {
                foreach (var item in criteria)
                {
                    AssessmentCompetency entity = new AssessmentCompetency();
                    // assessment.Id must have a value here, or Id.Value throws
                    // InvalidOperationException.
                    entity.AssessmentId = assessment.Id.Value;
                    entity.CompetencyId = item.Id.Value;
                    entity.Score = defaultLevel;
                    entity.Updated = DateTime.Now;
                    AssessmentCompetency entityAdded = SaveAssessmentCompetency(entity);
                }
            }


        }
        #endregion
    }
}
