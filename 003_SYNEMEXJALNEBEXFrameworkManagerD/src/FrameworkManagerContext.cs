using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net;
using SYNEMEX.JALNEBEX.FrameworkManager.Domain;

namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao
{
    /// <summary>
    /// Entity Framework context for the framework manager, built from the connection string named
    /// CompetencyFrameworkDatabase. Every Save, Delete and Update method here calls SaveChanges
    /// itself, so each call commits at once. Callers cannot group several of them into one unit of
    /// work without their own transaction.
    /// </summary>
    public class FrameworkManagerContext : DbContext
    {
        /// <summary>
        /// Setup FrameworkManagerContext
        /// </summary>
        public DbSet<FrameworkTemplate> FrameworkTemplates { get; set; }
        public DbSet<Competency> Competencies { get; set; }
        public DbSet<AssessmentCriteria> AssessmentCriteria { get; set; }
        public DbSet<TargetCriteria> TargetCriteria { get; set; }
        public DbSet<Threshold> Threshold { get; set; }
        public DbSet<FrameworkDefault> FrameworkDefault { get; set; }
        public DbSet<LevelDefault> LevelDefault { get; set; }
        public DbSet<CompetencyCatalogue> CompetencyCatalogue { get; set; }
        public DbSet<DefaultLevelColour> DefaultLevelColour { get; set; }
        public DbSet<FrameworkStyle> FrameworkStyle { get; set; }

        /// <summary>
        /// Constructor 
        /// </summary>
        public FrameworkManagerContext() : base("name=CompetencyFrameworkDatabase") {}

        /// <summary>
        /// CRUD Framework Style
        /// </summary>
        /// 
        /// <param name="id">framework style ID.</param>
        /// <returns>Found FrameworkStyle.</returns>
        public FrameworkStyle GetFrameworkStyleById(Guid id)
        {
            return FrameworkStyle.Find(id);
        }

        /// <summary>
        /// Get all FrameworkStyles
        /// </summary>
        /// <returns>List of FrameworkStyle.</returns>
        public IQueryable<FrameworkStyle> GetAllFrameworkStyles()
        {
            return FrameworkStyle.AsQueryable();
        }

        /// <summary>
        /// Save FrameworkStyle
        /// </summary>
        /// <param name="frameworkStyle"></param>
        /// <returns>Saved FrameworkStyle object (including generated Id)</returns>
        public FrameworkStyle SaveFrameworkStyle(FrameworkStyle frameworkStyle)
        {
            FrameworkStyle saved = FrameworkStyle.Add(frameworkStyle);
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete FrameworkStyle
        /// </summary>
        /// <param name="frameworkStyle"></param>
        public void DeleteFrameworkStyle(FrameworkStyle frameworkStyle)
        {
            //Check for null parameter value
            if (frameworkStyle == null) return;

            FrameworkStyle.Remove(frameworkStyle);
            SaveChanges();
        }

        /// <summary>
        /// Delete All FrameworkStyle's
        /// </summary>
        public void DeleteAllFrameworkStyles()
        {
            var frameworkStyles = GetAllFrameworkStyles();
            foreach (var frameworkStyle in frameworkStyles.ToList())
            {
                DeleteFrameworkStyle(frameworkStyle);
            }
        }
        /// <summary>
        /// Only FontFamily and FontSize are copied. The tracked entity is returned, and a missing
        /// Id throws.
        /// </summary>
        public object UpdateFrameworkStyle(FrameworkStyle frameworkStyle)
        {
            var thisFrameworkStyle = FrameworkStyle.Find(frameworkStyle.Id);
            thisFrameworkStyle.FontFamily = frameworkStyle.FontFamily;
            thisFrameworkStyle.FontSize = frameworkStyle.FontSize;
            SaveChanges();
            return thisFrameworkStyle;
        }

         /// <summary>
        /// Get Framework And Framework
        /// </summary>
        /// 
        /// <param name="frameworkId">framework ID.</param>
        /// <returns>Found Framework.</returns>
        public IQueryable<FrameworkTemplate> GetAllFrameworkTemplateObject(Guid frameworkId)
        {
            return FrameworkTemplates.Include(a => a.RootCompetency).Include(a => a.Competencies.Select(t => t.AssessmentCriterias)).Include(a => a.Competencies.Select(t => t.TargetCriterias)).Where(a => a.Id == frameworkId);
        }

        /// <summary>
        /// CRUD Framework Template
        /// </summary>
        /// 
        /// <param name="id">framework ID.</param>
        /// <returns>Found Framework.</returns>
        public FrameworkTemplate GetFrameworkTemplateById(Guid id)
        {
            return FrameworkTemplates.Find(id);
        }

        /// <summary>
        /// Get all FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetAllFrameworkTemplates()
        {
            // Only stand-alone competency frameworks. A TypeId links a framework to a job role or
            // task, and those are left out.
            return FrameworkTemplates.Where(a=>a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency);
        }

        /// <summary>
        /// Get all FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkDefault(Guid organisationId)
        {
            return FrameworkTemplates.Where(a => a.Default && a.Organisation == organisationId && a.Status == FrameworkTemplate.FrameworkStatus.PUBLISHED);
        }

        /// <summary>
        /// Get All FrameworkTemplates, optionally including archived ones
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetAllFrameworkTemplates(Boolean archived)
        {
            if (archived)
            {
                return FrameworkTemplates.Where(a => a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency);
            }
            else
            {
                return FrameworkTemplates.Where(a => a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency && a.Status != FrameworkTemplate.FrameworkStatus.ARCHIVED);
            }
            
        }

        /// <summary>
        /// Get all FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetAllPublishedMasterFrameworkTemplates()
        {
            return FrameworkTemplates.Where(a => a.Master && a.Status == FrameworkTemplate.FrameworkStatus.PUBLISHED && a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency);
        }


        /// <summary>
        /// Get the published master FrameworkTemplate with visualise = true
        /// </summary>
        /// <returns>First matching Framework, or null.</returns>
        public FrameworkTemplate GetAllPublishedMasterFrameworkByVisualise()
        {
            var output = FrameworkTemplates.Where(a => a.Master && a.Status == FrameworkTemplate.FrameworkStatus.PUBLISHED && a.Visualise == true);
            foreach(var outputItem in output)
            {
                return outputItem;
            }
            return null;
        }

        /// <summary>
        /// Get all FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetAllPublishedMasterFrameworkTemplatesJobRole()
        {
            return FrameworkTemplates.Where(a => a.Master && a.Status == FrameworkTemplate.FrameworkStatus.PUBLISHED && a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.JobRole);
        }

        /// <summary>
        /// Get all FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesByAuthor(Guid userid)
        {
            return FrameworkTemplates.Where(a => a.Author == userid && a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency);
        }

        /// <summary>
        /// Get all FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesByJobRole(Guid jobId)
        {
            return FrameworkTemplates.Where(a => a.TypeId == jobId && a.Type == FrameworkTemplate.FrameworkType.JobRole && a.Status == FrameworkTemplate.FrameworkStatus.PUBLISHED);
        }

        /// <summary>
        /// Get All FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetAllFrameworkTemplatesByJobRole(Guid jobId)
        {
            return FrameworkTemplates.Where(a => a.TypeId == jobId && a.Type == FrameworkTemplate.FrameworkType.JobRole);
        }

        /// <summary>
        /// Get Assessment FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesAssessmentByJobRole(Guid jobId)
        {
            return FrameworkTemplates.Where(a => a.TypeId == jobId && a.Type == FrameworkTemplate.FrameworkType.JobRole);
        }

        /// <summary>
        /// Get all FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesByTask(Guid taskId)
        {
            return FrameworkTemplates.Where(a => a.TypeId == taskId && a.Type == FrameworkTemplate.FrameworkType.Task && a.Status == FrameworkTemplate.FrameworkStatus.PUBLISHED);
        }

        /// <summary>
        /// Get All FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetAllFrameworkTemplatesByTask(Guid taskId)
        {
            return FrameworkTemplates.Where(a => a.TypeId == taskId && a.Type == FrameworkTemplate.FrameworkType.Task);
        }

        /// <summary>
        /// Get Assessment FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesAssessmentByTask(Guid taskId)
        {
            return FrameworkTemplates.Where(a => a.TypeId == taskId && a.Type == FrameworkTemplate.FrameworkType.Task);
        }

        /// <summary>
        /// Get all FrameworkTemplates
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesByOrganisation(Guid orgId)
        {
            return FrameworkTemplates.Where(a => a.Organisation == orgId && a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency);
        }

        /// <summary>
        /// Get All FrameworkTemplates for organisation
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesByOrganisation(Guid orgId, Boolean archived)
        {
            if (archived)
            {
                return FrameworkTemplates.Where(a => a.Organisation == orgId && a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency);
            }
            else
            {
                return FrameworkTemplates.Where(a => a.Organisation == orgId && a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency && a.Status != FrameworkTemplate.FrameworkStatus.ARCHIVED);
            }
        }

        /// <summary>
        /// Get All FrameworkTemplates for published organisation
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesByPublishedOrganisation(Guid orgId)
        {
            return FrameworkTemplates.Where(a => a.Organisation == orgId && a.Status == FrameworkTemplate.FrameworkStatus.PUBLISHED && a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency);
        }

        /// <summary>
        /// Get All FrameworkTemplates for published status
        /// </summary>
        /// <returns>List of Framework.</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesByStatus(FrameworkTemplate.FrameworkStatus status)
        {
            return FrameworkTemplates.Where(a => a.Status == status && a.TypeId == null && a.Type == FrameworkTemplate.FrameworkType.Competency);
        }

        /// <summary>
        /// Save FrameworkTemplate
        /// </summary>
        /// <param name="frameworkTemplate"></param>
        /// <returns>Saved FrameworkTemplate object</returns>
        public FrameworkTemplate SaveFrameworkTemplate(FrameworkTemplate frameworkTemplate)
        {
            FrameworkTemplate saved = FrameworkTemplates.Add(frameworkTemplate);
            // The first SaveChanges runs so the framework has its stored Id before the root
            // competency points to it.
            SaveChanges();

            // If Id is a non-nullable Guid, this check is always true. If it is nullable, a null
            // here would make the cast below throw.
            if (frameworkTemplate.Id != null)
            {
                Competency compCategory = new Competency();
                compCategory.Framework = (Guid)frameworkTemplate.Id;
                compCategory.Name = frameworkTemplate.Name;
                compCategory.Description = frameworkTemplate.Description;
                compCategory.ParentId = (Guid)frameworkTemplate.Id;
                compCategory.Category = Guid.Empty; // Parent root element of other items when placed in hierarchy.
                frameworkTemplate.RootCompetency = compCategory;
                if (Competencies != null)
                {
                    Competencies.Add(compCategory);
                } 
            }
            
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete FrameworkTemplate
        /// </summary>
        /// <param name="frameworkTemplate"></param>
        public void DeleteFrameworkTemplate(FrameworkTemplate frameworkTemplate)
        {
            //Check for null parameter value
            if (frameworkTemplate == null) return;

            // delete competency criteria and competency data
            if (frameworkTemplate.Id != null)
            {
                var competencies = GetCompetenciesByFramework((Guid)frameworkTemplate.Id);
                foreach (var competency in competencies.ToList())
                {
                    var assessmentCriterias = GetAssessmentCriteriaByCompetency(competency).ToList();
                    foreach (var assessmentCriteria in assessmentCriterias)
                    {
                        // These criteria are deleted one by one before DeleteCompetency, which
                        // also removes any criteria still linked.
                        DeleteAssessmentCriteria(assessmentCriteria);
                    }
                    DeleteCompetency(competency);
                }
            }
            FrameworkTemplates.Remove(frameworkTemplate);
            SaveChanges();
        }

        /// <summary>
        /// Delete All FrameworkTemplates
        /// </summary>
        public void DeleteAllFrameworkTemplates()
        {
            // This is materialised with ToList first, so the deletes inside the loop do not run
            // while the query's reader is still open.
            List<FrameworkTemplate> frameworkTemplates = GetAllFrameworkTemplates().ToList();
            foreach (var frameworkTemplate in frameworkTemplates)
            {
                // delete competency criteria and competency data
                if (frameworkTemplate.Id != null)
                {
                    var competencies = GetCompetenciesByFramework((Guid)frameworkTemplate.Id).ToList();
                    foreach (var competency in competencies)
                    {
                        var assessmentCriterias = GetAssessmentCriteriaByCompetency(competency).ToList();
                        foreach (var assessmentCriteria in assessmentCriterias)
                        {
                            DeleteAssessmentCriteria(assessmentCriteria);
                        }
                        DeleteCompetency(competency);
                    }
                }
                FrameworkTemplates.Remove(frameworkTemplate);
                SaveChanges();
            }
        }

        /// <summary>
        /// Update FrameworkTemplate
        /// </summary>
        /// <param name="frameworkTemplate"></param>
        /// <returns></returns>
        public object UpdateFrameworkTemplate(FrameworkTemplate frameworkTemplate)
        {
            //Remove Visualise from other frameworks.
            if (frameworkTemplate.Status == FrameworkTemplate.FrameworkStatus.PUBLISHED && frameworkTemplate.Visualise == true)
            {
                // ResetVisulise calls back into this method with a framework whose Visualise is
                // false. So the guard above is false on that call and the recursion stops after
                // one level.
                ResetVisulise();
            }
            var thisFrameworkTemplate = FrameworkTemplates.Find(frameworkTemplate.Id);
            thisFrameworkTemplate.Name = frameworkTemplate.Name;
            thisFrameworkTemplate.Description = frameworkTemplate.Description;
            thisFrameworkTemplate.Author = frameworkTemplate.Author;
            thisFrameworkTemplate.Availability = frameworkTemplate.Availability;
            thisFrameworkTemplate.Updated = frameworkTemplate.Updated;
            thisFrameworkTemplate.ExpiryDate = frameworkTemplate.ExpiryDate;
            thisFrameworkTemplate.Created = frameworkTemplate.Created;
            thisFrameworkTemplate.Master = frameworkTemplate.Master;
            thisFrameworkTemplate.Visualise = frameworkTemplate.Visualise;
            thisFrameworkTemplate.Organisation = frameworkTemplate.Organisation;
            thisFrameworkTemplate.Status = frameworkTemplate.Status;
            thisFrameworkTemplate.Version = frameworkTemplate.Version;
            thisFrameworkTemplate.MetaLabel1 = frameworkTemplate.MetaLabel1;
            thisFrameworkTemplate.MetaValue1 = frameworkTemplate.MetaValue1;
            thisFrameworkTemplate.MetaLabel2 = frameworkTemplate.MetaLabel2;
            thisFrameworkTemplate.MetaValue2 = frameworkTemplate.MetaValue2;
            thisFrameworkTemplate.MetaLabel3 = frameworkTemplate.MetaLabel3;
            thisFrameworkTemplate.MetaValue3 = frameworkTemplate.MetaValue3;
            thisFrameworkTemplate.MetaLabel4 = frameworkTemplate.MetaLabel4;
            thisFrameworkTemplate.MetaValue4 = frameworkTemplate.MetaValue4;
            thisFrameworkTemplate.MetaLabel5 = frameworkTemplate.MetaLabel5;
            thisFrameworkTemplate.MetaValue5 = frameworkTemplate.MetaValue5;
            thisFrameworkTemplate.MinLevel = frameworkTemplate.MinLevel;
            thisFrameworkTemplate.MaxLevel = frameworkTemplate.MaxLevel;
            thisFrameworkTemplate.OriginalFramework = frameworkTemplate.OriginalFramework;
            thisFrameworkTemplate.Type = frameworkTemplate.Type;
            thisFrameworkTemplate.TypeId = frameworkTemplate.TypeId;
            thisFrameworkTemplate.Default = frameworkTemplate.Default;
            thisFrameworkTemplate.Cpd = frameworkTemplate.Cpd;
            thisFrameworkTemplate.LevelOrderBy = frameworkTemplate.LevelOrderBy;
            SaveChanges();
            
            if(frameworkTemplate.Id != null)
            {
                // Root competencies have ParentId equal to the framework Id. Keeping their Name
                // and Description equal to the framework's keeps the tree's root label in step
                // with the framework.
                List<Competency> competencies = GetCompetenciesByParentId((Guid)frameworkTemplate.Id).ToList();
                foreach(var compitem in competencies)
                {
                    compitem.Name = frameworkTemplate.Name;
                    compitem.Description = frameworkTemplate.Description;
                    UpdateCompetency(compitem);
                }
            }

            return thisFrameworkTemplate;
        }

        /// <summary>
        /// Framework templates master and set to off  false - reset visualise - shows on index
        /// </summary>
        public void ResetVisulise()
        {
            var frameworkTemplate = GetAllPublishedMasterFrameworkByVisualise();
            if (frameworkTemplate != null)
            {
                frameworkTemplate.Visualise = false;
                UpdateFrameworkTemplate(frameworkTemplate);
            }
        }

        #region CompetencyCatalogue CRUD

        /// <summary>
        /// CRUD Competency Catalogue
        /// </summary>
        /// 
        /// <param name="id">competency catalogue ID.</param>
        /// <returns>Found CompetencyCatalogue.</returns>
        public CompetencyCatalogue GetCompetencyCatalogueById(Guid id)
        {
            return CompetencyCatalogue.Find(id);
        }

        /// <summary>
        /// Get all CompetencyCatalogues
        /// </summary>
        /// <returns>List of CompetencyCatalogue.</returns>
        public IQueryable<CompetencyCatalogue> GetAllCompetencyCatalogues()
        {
            return CompetencyCatalogue.AsQueryable();
        }

        /// <summary>
        /// Get all CompetencyCatalogues based on category
        /// </summary>
        /// <returns>List of CompetencyCatalogue.</returns>
        public IQueryable<CompetencyCatalogue> GetCompetencyCatalogueByCategory(Guid category)
        {
            return CompetencyCatalogue.Where(a => a.CatalogueId == category);
        }

        /// <summary>
        /// Save Competency Catalogue
        /// </summary>
        /// <param name="competencyCatalogue"></param>
        /// <returns>Saved CompetencyCatalogue object (including generated Id)</returns>
        public CompetencyCatalogue SaveCompetencyCatalogue(CompetencyCatalogue competencyCatalogue)
        {
            CompetencyCatalogue saved = CompetencyCatalogue.Add(competencyCatalogue);
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete Competency Catalogue
        /// </summary>
        /// <param name="competencyCatalogue"></param>
        public void DeleteCompetencyCatalogue(CompetencyCatalogue competencyCatalogue)
        {
            //Check for null parameter value
            if (competencyCatalogue == null) return;

            CompetencyCatalogue.Remove(competencyCatalogue);
            SaveChanges();
        }

        /// <summary>
        /// Delete All Competency Catalogues
        /// </summary>
        public void DeleteAllCompetencyCatalogues()
        {
            var competencyCatalogues = GetAllCompetencyCatalogues();
            foreach (var competencyCatalogue in competencyCatalogues.ToList())
            {
                DeleteCompetencyCatalogue(competencyCatalogue);
            }
        }

        /// <summary>
        /// Update Competency Catalogue
        /// </summary>
        /// <param name="competencyCatalogue"></param>
        /// <returns></returns>
        public object UpdateCompetencyCatalogue(CompetencyCatalogue competencyCatalogue)
        {
            var thisCompetencyCatalogue = CompetencyCatalogue.Find(competencyCatalogue.Id);
            thisCompetencyCatalogue.CatalogueId = competencyCatalogue.CatalogueId;
            thisCompetencyCatalogue.HexColour = competencyCatalogue.HexColour;
            SaveChanges();
            return thisCompetencyCatalogue;
        }
        #endregion

        #region LevelDefault CRUD

        /// <summary>
        /// CRUD LevelDefault
        /// </summary>
        /// 
        /// <param name="id">level default ID.</param>
        /// <returns>Found LevelDefault.</returns>
        public LevelDefault GetLevelDefaultById(Guid id)
        {
            return LevelDefault.Find(id);
        }

        /// <summary>
        /// Get all LevelDefault
        /// </summary>
        /// <returns>List of LevelDefault.</returns>
        public IQueryable<LevelDefault> GetAllLevelDefaults()
        {
            return LevelDefault.AsQueryable();
        }

        /// <summary>
        /// Save LevelDefault
        /// </summary>
        /// <param name="levelDefault"></param>
        /// <returns>Saved LevelDefault object (including generated Id)</returns>
        public LevelDefault SaveLevelDefault(LevelDefault levelDefault)
        {
            LevelDefault saved = LevelDefault.Add(levelDefault);
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete LevelDefault
        /// </summary>
        /// <param name="levelDefault"></param>
        public void DeleteLevelDefault(LevelDefault levelDefault)
        {
            //Check for null parameter value
            if (levelDefault == null) return;

            LevelDefault.Remove(levelDefault);
            SaveChanges();
        }

        /// <summary>
        /// Delete All LevelDefaults
        /// </summary>
        public void DeleteAllLevelDefaults()
        {
            var levelDefaults = GetAllLevelDefaults();
            foreach (var levelDefault in levelDefaults.ToList())
            {
                DeleteLevelDefault(levelDefault);
            }
        }

        /// <summary>
        /// Update LevelDefault
        /// </summary>
        /// <param name="levelDefault"></param>
        /// <returns></returns>
        public object UpdateLevelDefault(LevelDefault levelDefault)
        {
            var thisLevelDefault = LevelDefault.Find(levelDefault.Id);
            thisLevelDefault.MaxLevel = levelDefault.MaxLevel;
            thisLevelDefault.MinLevel = levelDefault.MinLevel;
            SaveChanges();
            return thisLevelDefault;
        }
        #endregion

        #region FrameworkDefault CRUD

        /// <summary>
        /// CRUD FrameworkDefault
        /// </summary>
        /// 
        /// <param name="id">framework default ID.</param>
        /// <returns>Found FrameworkDefault.</returns>
        public FrameworkDefault GetFrameworkDefaultById(Guid id)
        {
            return FrameworkDefault.Find(id);
        }

        /// <summary>
        /// Get all FrameworkDefault
        /// </summary>
        /// <returns>List of FrameworkDefault.</returns>
        public IQueryable<FrameworkDefault> GetAllFrameworkDefaults()
        {
            return FrameworkDefault.AsQueryable();
        }

        /// <summary>
        /// Get FrameworkDefault by Level
        /// </summary>
        /// <returns>FrameworkDefault.</returns>
        public IQueryable<FrameworkDefault> GetFrameworkDefaultByLevel(int level)
        {
            return FrameworkDefault.Where(a => a.Level == level);
        }

        /// <summary>
        /// Save FrameworkDefault
        /// </summary>
        /// <param name="frameworkDefault"></param>
        /// <returns>Saved FrameworkDefault object (including generated Id)</returns>
        public FrameworkDefault SaveFrameworkDefault(FrameworkDefault frameworkDefault)
        {
            FrameworkDefault saved = FrameworkDefault.Add(frameworkDefault);
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete FrameworkDefault
        /// </summary>
        /// <param name="frameworkDefault"></param>
        public void DeleteFrameworkDefault(FrameworkDefault frameworkDefault)
        {
            //Check for null parameter value
            if (frameworkDefault == null) return;

            FrameworkDefault.Remove(frameworkDefault);
            SaveChanges();
        }

        /// <summary>
        /// Delete All FrameworkDefaults
        /// </summary>
        public void DeleteAllFrameworkDefaults()
        {
            var frameworkDefaults = GetAllFrameworkDefaults();
            foreach (var frameworkDefault in frameworkDefaults.ToList())
            {
                DeleteFrameworkDefault(frameworkDefault);
            }
        }

        /// <summary>
        /// Update FrameworkDefault
        /// </summary>
        /// <param name="frameworkDefault"></param>
        /// <returns></returns>
        public object UpdateFrameworkDefault(FrameworkDefault frameworkDefault)
        {
            var thisFrameworkDefault = FrameworkDefault.Find(frameworkDefault.Id);
            thisFrameworkDefault.Level = frameworkDefault.Level;
            thisFrameworkDefault.Text = frameworkDefault.Text;
            SaveChanges();
            return thisFrameworkDefault;
        }
        #endregion

        #region Competency CRUD

        /// <summary>
        /// CRUD Competency
        /// </summary>
        /// 
        /// <param name="id">competency ID.</param>
        /// <returns>Found Competency.</returns>
        public Competency GetCompetencyById(Guid id)
        {
            return Competencies.Find(id);
        }

        /// <summary>
        /// Get all Competency
        /// </summary>
        /// <returns>List of Competency.</returns>
        public IQueryable<Competency> GetAllCompetencies()
        {
            return Competencies.AsQueryable();
        }

        /// <summary>
        /// Get Competency by Framework Id
        /// </summary>
        /// <returns>List of Competency.</returns>
        public IQueryable<Competency> GetCompetenciesByFramework(Guid frameworkId)
        {
            return Competencies.Where(a => a.Framework == frameworkId);
        }

        /// <summary>
        /// Get Competency by Framework Id minus categories
        /// </summary>
        /// <returns>List of Competency.</returns>
        public IQueryable<Competency> GetCompetenciesByFramework(Guid frameworkId, bool category)
        {
            if(category)
            {
                return Competencies.Where(a => a.Framework == frameworkId && a.Category != null);
            }
            else
            {
               return Competencies.Where(a => a.Framework == frameworkId && a.Category == null);
            }
            
        }

        /// <summary>
        /// Get Competency by ParentId
        /// </summary>
        /// <returns>List of Competency.</returns>
        public IQueryable<Competency> GetCompetenciesByParentId(Guid parentId)
        {
            return Competencies.Where(a => a.ParentId == parentId);
        }

        /// <summary>
        /// Get all Competency by CategoryId
        /// </summary>
        /// <returns>List of Competency.</returns>
        public IQueryable<Competency> GetCompetenciesByCategory(Guid categoryId)
        {
            return Competencies.Where(a => a.Category == categoryId);
        }

        /// <summary>
        /// Get Competency by RelationshipId
        /// </summary>
        /// <returns>List of Competency.</returns>
        public IQueryable<Competency> GetCompetenciesByRelationship(Guid relationshipId)
        {
            return Competencies.Where(a => a.RelationshipId == relationshipId);
        }

        /// <summary>
        /// Get Competency by RelationshipId
        /// </summary>
        /// <returns>List of Competency.</returns>
        public IQueryable<Competency> GetCompetenciesByRelationship(Guid relationshipId, Guid framework)
        {
            return Competencies.Where(a => a.RelationshipId == relationshipId && a.Framework == framework);
        }

        /// <summary>
        /// Save Competency
        /// </summary>
        /// <param name="competency"></param>
        /// <returns>Saved Competency object (including generated Id)</returns>
        public Competency SaveCompetency(Competency competency)
        {
            Competency saved = Competencies.Add(competency);
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete Competency
        /// </summary>
        /// <param name="competency"></param>
        public void DeleteCompetency(Competency competency)
        {
            //Check for null parameter value
            if (competency == null) return;

            if (competency.Framework == competency.ParentId)
            {
                FrameworkTemplate thisFrameworkTemplate = GetFrameworkTemplateById(competency.Framework);
                thisFrameworkTemplate.RootCompetencyGuid = null;
                SaveChanges();
            }

            // delete criteria
            var criterias = GetAssessmentCriteriaByCompetency(competency);
            // The criteria query stays open while rows are marked for removal. Nothing is
            // committed until the single SaveChanges after the competency is removed.
            foreach (var assessmentCriteria in criterias)
            {
                AssessmentCriteria.Remove(assessmentCriteria);
            }

            Competencies.Remove(competency);
            SaveChanges();
        }

        /// <summary>
        /// Delete All Competencies
        /// </summary>
        public void DeleteAllCompetencies()
        {
            var competencies = GetAllCompetencies();
            foreach (var competency in competencies.ToList())
            {
                DeleteCompetency(competency);
            }
        }

        /// <summary>
        /// Update Competency
        /// </summary>
        /// <param name="competency"></param>
        /// <returns></returns>
        public object UpdateCompetency(Competency competency)
        {
            var thisCompetency = Competencies.Find(competency.Id); // Find doesn't support include
            thisCompetency.Name = competency.Name;
            thisCompetency.Description = competency.Description;
            thisCompetency.Category = competency.Category;
            thisCompetency.Framework = competency.Framework;
            thisCompetency.ParentId = competency.ParentId;
            thisCompetency.RelationshipId = competency.RelationshipId;
            thisCompetency.AssessmentId = competency.AssessmentId;
            thisCompetency.CompType = competency.CompType;
            thisCompetency.ResourceId = competency.ResourceId;
            thisCompetency.Url = competency.Url;
            SaveChanges();
           
            return thisCompetency;
        }

        /// <summary>
        /// Get Competency Colour -- Colour should be per competency for printing purposes.
        /// </summary>
        /// <returns></returns>
        public string GetCompetencyColour(Competency comp)
        {
            var result = "";
            if (comp.Category != null)
            {
                var core = comp.Category;
                // Guid.Empty marks a framework's root competency (see SaveFrameworkTemplate), so
                // the root gets no catalogue colour.
                if (core != Guid.Empty)
                {
                    var compCatalogue = GetCompetencyCatalogueByCategory((Guid)core).ToList();
                    foreach (var item in compCatalogue)
                    {
                        result = item.HexColour;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Html view of the hierarchy structure
        /// </summary>
        /// <returns></returns>
        public string CompetencyHtml(Guid frameworkId, bool showRoot)
        {
            string result = "<strong>No current competencies available.</strong>";
            IQueryable<FrameworkTemplate> frameworkTemplates = GetAllFrameworkTemplateObject(frameworkId);
            foreach (var framework in frameworkTemplates)
            {
                ICollection<Competency> competencyList = framework.Competencies;
                var thisFramework = GetFrameworkTemplateById(frameworkId);
                // LIVE, PUBLISHED and TEMPLATE frameworks are shown read-only. This flag turns off
                // the add and delete permissions on every node.
                bool readOnly = (thisFramework.Status == Domain.FrameworkTemplate.FrameworkStatus.LIVE || thisFramework.Status == Domain.FrameworkTemplate.FrameworkStatus.PUBLISHED || thisFramework.Status == Domain.FrameworkTemplate.FrameworkStatus.TEMPLATE);
                if (competencyList.Any())
                {
                    result = "<div id='tree'><UL>";
                    Competency rootCompetency = framework.RootCompetency;
                    // Top-level nodes are those whose ParentId is the root competency's Id. When
                    // no root is loaded, no node counts as top-level.
                    var competencies = competencyList.Where(e => rootCompetency != null && e.ParentId == rootCompetency.Id);
                    var allowcomp = "true";
                    var allowgroup = "true";
                    if (rootCompetency != null)
                    {
                        if(competencies.Any())
                        {
                            foreach (Competency e in competencies.ToList())
                            {
                                if (e.Category == null)
                                {
                                    allowgroup = "false";
                                }
                            }
                        }
                        
                        bool childComp = ChildGroup(rootCompetency, competencyList);
                        if (childComp == true)
                        {
                            allowcomp = "false";
                        }

                        var rootName = rootCompetency.Name;
                        // The root label is cut to 60 characters; for example, a 75-character name
                        // shows 60 characters and then "...".
                        if (rootCompetency.Name.Length > 60)
                        {
                            rootName = rootName.Substring(0, 60) + "...";
                        }
                        
                        // The read-only override comes last, so it beats the child-based
                        // permissions worked out above.
                        if (readOnly == true)
                        {
                            allowgroup = "false";
                            allowcomp = "false";
                        }

                        // Root node metadata is written as a single-quoted object literal inside a
                        // double-quoted data attribute. Backslashes are doubled first, before
                        // quotes are escaped, so the backslashes added by those escapes are not
                        // doubled again. Double quotes become &quot; so they cannot end the
                        // attribute. Line breaks are dropped so the literal stays on one line.
                        // allowDelete is always 'false' on the root node.
                        var jsonRoot = "data=\"cat:'root', allowComp:'" + allowcomp + "', allowGroup:'" + allowgroup + "', allowDelete:'false',cid:'" + rootCompetency.Id + "',desc:'" + rootCompetency.Description.Replace("&", "&amp;").Replace("\\", "\\\\").Replace("\'", "\\'").Replace("\"", "&quot;").Replace("\n", "").Replace("\r", "").Replace("<", "&#60;").Replace(">", "&#62;") + "',cname:'" + rootCompetency.Name.Replace("&", "&amp;").Replace("\\", "\\\\").Replace("<", "&#60;").Replace(">", "&#62;").Replace("\'", "\\'").Replace("\"", "&quot;").Replace("\n", "").Replace("\r", "") + "'\"";
                        var rootname = rootName.Replace("<", "&#60;").Replace(">", "&#62;").Replace("\'", "\\'").Replace("\"", "&quot;");
                        var rootClour = GetCompetencyColour(rootCompetency);
                        if (!string.IsNullOrEmpty(rootClour))
                        {
                            rootname = "<font color='" + WebUtility.HtmlEncode(rootClour) +"'>" + (rootName.Replace("<", "&#60;").Replace(">", "&#62;").Replace("\'", "\\'").Replace("\"", "&quot;")) + "</font>";
                        }
                        
                        result += " <li id='" + rootCompetency.Id + "' " + jsonRoot + " class='folder'  title='" + rootCompetency.Description.Replace("\"", "&quot;").Replace("\n", "").Replace("\r", "").Replace("\'", "&#39;").Replace("\"", "&quot;").Replace("<", "&#60;").Replace(">", "&#62;") + "' tooltip='" + rootCompetency.Description.Replace("\"", "&quot;").Replace("\n", "").Replace("\r", "").Replace("\'", "&#39;").Replace("\"", "&quot;").Replace("<", "&#60;").Replace(">", "&#62;") + "'>" + rootname;
                    }

                    if (competencies.Any())
                    {
                        result += "<UL>";
                    }
                    // Each top-level node is rendered through GetChild, and the results are
                    // appended in order onto the markup built so far.
                    result = competencies.Select(competency => GetChild(competency, competencyList, "", readOnly)).Aggregate(result, (current, childString) => current + childString);

                    if (competencies.Any())
                    {
                        result += "</UL>";
                    }
                    // The closing tags match the "<div id='tree'><UL>" opened above. The root <li>
                    // itself is never closed.
                    result += "</UL></div>";
                }
            }
            
            return result;
        }

        /// <summary>
        /// Get Children
        /// </summary>
        /// <returns></returns>
        public string GetChild(Competency topcompetency, ICollection<Competency> competencyList, string html, Boolean readOnly)
        {
            string result = "";
            string cssClass = "";
            var childrenComp = competencyList.Where(e => e.ParentId == topcompetency.Id);
            string allowGroup = "true";
            string allowComp = "true";

            // allowComp turns false when ChildGroup reports a group further down. That keeps plain
            // competencies from being added beside sub-groups.
            bool childComp = ChildGroup(topcompetency, competencyList);
            if (childComp == true)
            {
                allowComp = "false";
            }
            // allowGroup turns false as soon as any direct child is a plain competency (Category
            // null), so groups and competencies are not mixed under one parent.
            if (childrenComp.Any())
            {
                foreach (Competency e in childrenComp.ToList())
                {
                    if (e.Category == null)
                    {
                        allowGroup = "false";
                    }
                }
            }
            {
                var name = topcompetency.Name;
                // Node labels are cut to 40 characters; the root allows 60. The full name is still
                // carried in cname.
                if (topcompetency.Name.Length > 40)
                {
                    name = name.Substring(0, 40) + "...";
                }
                {
                    var compallowdelete = "true";
                    // For LIVE, PUBLISHED and TEMPLATE frameworks (see CompetencyHtml), nodes
                    // cannot be added to or deleted. This override must come after the child
                    // checks so it has the last word.
                    if (readOnly == true)
                    {
                        compallowdelete = "false";
                        allowComp = "false";
                        allowGroup = "false";
                    }
                    {
                        if (topcompetency.Category != null) // has category / is category
                        {
                            cssClass = "class='folder'";
                            // cat holds the Category Guid. The tree script uses its presence to
                            // tell folders (groups) from plain competencies.
                            html = "data=\"cat:'" + topcompetency.Category + "', comptype:'" + topcompetency.CompType +"', allowComp:'" + allowComp + "', allowGroup:'" + allowGroup + "', allowDelete:'" + compallowdelete + "', cid:'" + topcompetency.Id + "',desc:'" + topcompetency.Description.Replace("&", "&amp;").Replace("\\", "\\\\").Replace("\'", "\\'").Replace("\n", "").Replace("\r", "").Replace("\"", "&quot;").Replace("<", "&#60;").Replace(">", "&#62;") + "',cname:'" + topcompetency.Name.Replace("&", "&amp;").Replace("\\", "\\\\").Replace("\'", "\\'").Replace("<", "&#60;").Replace(">", "&#62;").Replace("\"", "&quot;") + "'\"";
                        }
                        else // is not a category
                        {
                            // A plain competency never accepts child competencies or groups, so
                            // both flags are fixed at 'false' no matter what the checks above
                            // found.
                            html = "data=\"cid:'" + topcompetency.Id + "',comptype:'" + topcompetency.CompType + "',allowComp:'false', allowGroup:'false', allowDelete:'" + compallowdelete + "', desc:'" + topcompetency.Description.Replace("&", "&amp;").Replace("\n", "").Replace("\r", "").Replace("\\", "\\\\").Replace("\'", "\\'").Replace("\"", "&quot;").Replace("<", "&#60;").Replace(">", "&#62;") + "',cname:'" + topcompetency.Name.Replace("&", "&amp;").Replace("\\", "\\\\").Replace("\'", "\\'").Replace("<", "&#60;").Replace(">", "&#62;").Replace("\"", "&quot;") + "'\"";
                        }
                        {
                            // The display label replaces a single quote with \' rather than an
                            // HTML entity. The label is element text, not attribute text.
                            var newCompname = name.Replace("<", "&#60;").Replace(">", "&#62;").Replace("\'", "\\'").Replace("\"", "&quot;");
                            var newCompClour = GetCompetencyColour(topcompetency);
                            if (!string.IsNullOrEmpty(newCompClour))
                            {
                                // When a catalogue colour exists, the label is wrapped in a font
                                // tag. The colour is HTML-encoded because it is written into a
                                // single-quoted attribute.
                                newCompname = "<font color='" + WebUtility.HtmlEncode(newCompClour) + "'>" + (name.Replace("<", "&#60;").Replace(">", "&#62;").Replace("\'", "\\'").Replace("\"", "&quot;")) + "</font>";
                            }
                            // In title and tooltip a single quote becomes &#39;, not a backslash
                            // escape, because these are plain single-quoted HTML attributes where
                            // a backslash has no effect. Description must not be null, or Replace
                            // throws.
                            result = "<li id='" + topcompetency.Id + "' " + cssClass + " " + html + " title='" + topcompetency.Description.Replace("\n", "").Replace("\r", "").Replace("\"", "&quot;").Replace("\'", "&#39;").Replace("<", "&#60;").Replace(">", "&#62;") + "' tooltip='" + topcompetency.Description.Replace("\n", "").Replace("\r", "").Replace("\"", "&quot;").Replace("\'", "&#39;").Replace("<", "&#60;").Replace(">", "&#62;") + "'>" + newCompname;
                        }

                        if (childrenComp.Any())
                        {
                            result += "<UL>";
                        }
                        foreach (Competency competency in childrenComp.ToList())
                        {
                            // set checks for children
                            allowGroup = "true";
                            allowComp = "true";
                            var competency1 = competency;
                            // Lambdas capture the copy competency1 rather than the loop variable.
                            // Under older C# foreach semantics, a deferred query that captured the
                            // loop variable would see later values.
                            var competencyChild = competencyList.Where(e => e.ParentId == competency1.Id); // get childern of competencyList
                            childComp = ChildGroup(competency, competencyList);
                            if (childComp == true)
                            {
                                allowComp = "false";
                            }
                            if (competencyChild.Any())
                            {
                                // This inner walk checks the children of the parent
                                // (childrenComp), not of this child (competencyChild). So
                                // allowGroup here follows whether any sibling is a plain
                                // competency. It only matters for the leaf branch below, because
                                // children with their own children get their flags recomputed in
                                // GetChild.
                                foreach (Competency childrenWalk in childrenComp.ToList()) // walk through childs
                                {
                                    if (childrenWalk.Category == null)
                                    {
                                        allowGroup = "false";
                                    }
                                }
                            }
                            cssClass = "";

                            if (competency.Category != null) // has category / is category
                            {
                                compallowdelete = "true";
                                if (readOnly == true)
                                {
                                    compallowdelete = "false";
                                    allowComp = "false";
                                    allowGroup = "false";
                                }
                                cssClass = "class='folder'";
                                // Child folder metadata is built in the parent's loop, but it is
                                // only emitted when the child is a leaf. A child with its own
                                // children is rendered by the recursive GetChild call, which
                                // builds its own data attribute. In this loop, and unlike the
                                // block above, semicolons in the description become " &#59;".
                                html = "data=\"cat:'" + competency.Category + "',comptype:'" + competency.CompType + "', allowComp:'" + allowComp + "', allowGroup:'" + allowGroup + "', allowDelete:'" + compallowdelete + "', cid:'" + competency.Id + "',desc:'" + competency.Description.Replace("&", "&amp;").Replace("\\", "\\\\").Replace("\'", "\\'").Replace("\n", "").Replace("\r", "").Replace("\"", "&quot;").Replace(";", " &#59;").Replace("<", "&#60;").Replace(">", "&#62;") + "',cname:'" + competency.Name.Replace("&", "&amp;").Replace("\\", "\\\\").Replace("\'", "\\'").Replace("<", "&#60;").Replace(">", "&#62;").Replace("\"", "&quot;") + "'\"";
                            }
                            else // is not category
                            {
                                // A plain competency never allows adding children, whatever the
                                // checks above found. compallowdelete keeps the last value set
                                // earlier in this loop, or the value from the parent block if no
                                // folder has come before it.
                                html = "data=\"cid:'" + competency.Id + "',comptype:'" + competency.CompType + "',allowComp:'false', allowGroup:'false', allowDelete:'" + compallowdelete + "',desc:'" + competency.Description.Replace("&", "&amp;").Replace("\\", "\\\\").Replace("\'", "\\'").Replace("\"", "&quot;").Replace("\n", "").Replace("\r", "").Replace(";", " &#59;").Replace("<", "&#60;").Replace(">", "&#62;") + "',cname:'" + competency.Name.Replace("&", "&amp;").Replace("\\", "\\\\").Replace("\'", "\\'").Replace("<", "&#60;").Replace(">", "&#62;").Replace("\"", "&quot;") + "'\"";
                            }

                            if (competencyChild.Any())
                            {
                                // A child with its own children is rendered by recursion, which
                                // opens its own <li> and nested <UL>. Depth follows the ParentId
                                // chain. A cycle in ParentId would recurse without end.
                                result += GetChild(competency, competencyList, "", readOnly);
                            }
                            else
                            {
                                // Leaf labels are cut to 40 characters plus "..."; for example, a
                                // 45-character name shows its first 40 characters and then "...".
                                // Name must not be null.
                                var name1 = competency.Name;
                                if (competency.Name.Length > 40)
                                {
                                    name1 = name1.Substring(0, 40) + "...";
                                }
                                var compname1 = name1.Replace("<", "&#60;").Replace(">", "&#62;").Replace("\'", "\\'").Replace("\"", "&quot;");
                                var compClour1 = GetCompetencyColour(competency);
                                if (!string.IsNullOrEmpty(compClour1))
                                {
                                    compname1 = "<font color='" + WebUtility.HtmlEncode(compClour1) + "'>" + (name1.Replace("<", "&#60;").Replace(">", "&#62;").Replace("\'", "\\'").Replace("\"", "&quot;")) + "</font>";
                                }
                                // The title and tooltip of a leaf use slightly different
                                // replacement chains; only the tooltip turns semicolons into "
                                // &#59;". Keep the two chains in step with how the tree view reads
                                // each attribute.
                                result += "<li id='" + competency.Id + "' " + cssClass + " " + html + " title='" + competency.Description.Replace("\'", "&#39;").Replace("\"", "&quot;").Replace("\n", "").Replace("\r", "").Replace("<", "&#60;").Replace(">", "&#62;") + "' tooltip='" + competency.Description.Replace("\n", "").Replace("\r", "").Replace(";", " &#59;").Replace("\'", "&#39;").Replace("\"", "&quot;").Replace("<", "&#60;").Replace(">", "&#62;") + "'>" + compname1;
                            }
                        }
                        if (childrenComp.Any())
                        {
                            result += "</UL>";
                        }
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Is a child competency
        /// </summary>
        /// <returns></returns>
        public bool ChildCompetency(Competency comp, ICollection<Competency> competencyList)
        {
            bool result = false;
            var childrenComp = competencyList.Where(e => e.ParentId == comp.Id);
            if (childrenComp.Any())
            {
                foreach (Competency e in childrenComp.ToList())
                {
                    if (e.Category == null)
                    {
                        result = true;
                    }
                    else
                    {
                        var competency1 = e;
                        var competencyChild = competencyList.Where(h => h.ParentId == competency1.Id); // get childern of competencyList
                        if (competencyChild.Any())
                        {
                            result = ChildCompetency(e, competencyList);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Is a child group
        /// </summary>
        /// <returns></returns>
        public bool ChildGroup(Competency comp, ICollection<Competency> competencyList)
        {
            bool result = false;
            var childrenComp = competencyList.Where(e => e.ParentId == comp.Id);
            if (childrenComp.Any())
            {
                foreach (Competency e in childrenComp.ToList())
                {
                    if (e.Category != null)
                    {
                        result =  true;
                    }
                    else
                    {
                        var competency1 = e;
                        var competencyChild = competencyList.Where(h => h.ParentId == competency1.Id); // get childern of competencyList
                        if (competencyChild.Any())
                        {
                            // This calls ChildCompetency, not ChildGroup, for a plain child's
                            // subtree. The answer here says whether plain competencies lie further
                            // down.
                            result = ChildCompetency(e, competencyList);
                        }
                    }
                }
            } 
            return result;
        }


        /// <summary>
        /// Json view of the hierarchy structure
        /// </summary>
        /// <returns></returns>
        public string CompetencyJson(Guid frameworkId, bool showRoot)
        {
            return "";
        }

        /// <summary>
        /// Xml view of the hierarchy structure
        /// </summary>
        /// <returns></returns>
        public string CompetencyXml(Guid frameworkId, bool showRoot)
        {
            return "";
        }

        /// <summary>
        /// Save Competency Hierarchy Html
        /// </summary>
        /// <returns></returns>
        public bool SaveCompetencyHtml(Guid newId, Guid oldId, string html)
        {
            return false;
        }

        #endregion

        #region TargetCriteria CRUD

        /// <summary>
        /// CRUD TargetCriteria
        /// </summary>
        /// 
        /// <param name="id">targetCriteria ID.</param>
        /// <returns>Found TargetCriteria.</returns>
        public TargetCriteria GetTargetCriteriaById(Guid id)
        {
            return TargetCriteria.Find(id);
        }

        /// <summary>
        /// Get all TargetCriteria
        /// </summary>
        /// <returns>List of TargetCriteria.</returns>
        public IQueryable<TargetCriteria> GetAllTargetCriteria()
        {
            return TargetCriteria.AsQueryable();
        }

        /// <summary>
        /// Get all TargetCriteria
        /// </summary>
        /// <returns>List of TargetCriteria.</returns>
        public IQueryable<TargetCriteria> GetTargetCriteriaByCompetency(Competency competency)
        {
            return TargetCriteria.Where(a => a.CompetencyId == competency.Id);
        }

        /// <summary>
        /// Get all TargetCriteria
        /// </summary>
        /// <returns>List of TargetCriteria.</returns>
        public IQueryable<TargetCriteria> GetTargetCriteriaByCompetencyAndObject(Competency competency, Guid objectId)
        {
            return TargetCriteria.Where(a => a.CompetencyId == competency.Id && a.ObjectId == objectId);
        }

        /// <summary>
        /// Save TargetCriteria
        /// </summary>
        /// <param name="targetCriteria"></param>
        /// <returns>Saved TargetCriteria object (including generated Id)</returns>
        public TargetCriteria SaveTargetCriteria(TargetCriteria targetCriteria)
        {
            TargetCriteria saved = TargetCriteria.Add(targetCriteria);
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete TargetCriteria
        /// </summary>
        /// <param name="targetCriteria"></param>
        public void DeleteTargetCriteria(TargetCriteria targetCriteria)
        {
            //Check for null parameter value
            if (targetCriteria == null) return;

            TargetCriteria.Remove(targetCriteria);
            SaveChanges();
        }

        /// <summary>
        /// Delete All Target Criterias
        /// </summary>
        public void DeleteAllTargetCriterias()
        {
            var targetCriterias = GetAllTargetCriteria();
            // This materialises the query first, then calls SaveChanges on every row. Callers
            // should expect one commit per row.
            foreach (var targetCriteria in targetCriterias.ToList())
            {
                TargetCriteria.Remove(targetCriteria);
                SaveChanges();
            }
        }

        /// <summary>
        /// Update TargetCriteria
        /// </summary>
        /// <param name="targetCriteria"></param>
        /// <returns></returns>
        public object UpdateTargetCriteria(TargetCriteria targetCriteria)
        {
            var thisTargetCriteria = TargetCriteria.Find(targetCriteria.Id);
            thisTargetCriteria.ObjectId = targetCriteria.ObjectId;
            thisTargetCriteria.CompetencyId = targetCriteria.CompetencyId;
            thisTargetCriteria.Target = targetCriteria.Target;
            // Updated is always stamped with the current UTC time. The caller's value is ignored.
            thisTargetCriteria.Updated = DateTime.UtcNow;
            SaveChanges();
            return thisTargetCriteria;
        }
        #endregion

        #region AssessmentCriteria CRUD

        /// <summary>
        /// CRUD AssessmentCriteria
        /// </summary>
        /// 
        /// <param name="id">assessmentCriteria ID.</param>
        /// <returns>Found AssessmentCriteria.</returns>
        public AssessmentCriteria GetAssessmentCriteriaById(Guid id)
        {
            return AssessmentCriteria.Find(id);
        }

        /// <summary>
        /// Get all AssessmentCriteria
        /// </summary>
        /// <returns>List of AssessmentCriteria.</returns>
        public IQueryable<AssessmentCriteria> GetAllAssessmentCriteria()
        {
            return AssessmentCriteria.AsQueryable();
        }

        /// <summary>
        /// Get AssessmentCriteria by competency ordered
        /// </summary>
        /// <returns>List of AssessmentCriteria.</returns>
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByCompetency(Competency competency)
        {
            return AssessmentCriteria.Where(a => a.CompetencyId == competency.Id);
        }

        /// <summary>
        /// Get AssessmentCriteria by competency ordered
        /// </summary>
        /// <returns>List of AssessmentCriteria.</returns>
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByCompetency(Competency competency, Boolean template)
        {
            return AssessmentCriteria.Where(a => a.CompetencyId == competency.Id && a.AssessmentTemplateId == null);
        }

        /// <summary>
        /// Get AssessmentCriteria by assessment template ordered
        /// </summary>
        /// <returns>List of AssessmentCriteria.</returns>
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByAssessmentTemplate(Guid assessmentTemplateId)
        {
            return AssessmentCriteria.Where(a => a.AssessmentTemplateId == assessmentTemplateId);
        }

        /// <summary>
        /// Get AssessmentCriteria by assessment template and competency id ordered
        /// </summary>
        /// <returns>List of AssessmentCriteria.</returns>
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByAssessmentTemplateCompetency(Guid assessmentTemplateId, Guid competencyId)
        {
            return AssessmentCriteria.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.CompetencyId == competencyId);
        }

        /// <summary>
        /// Get AssessmentCriteria by assessment template ordered
        /// </summary>
        /// <returns>List of AssessmentCriteria.</returns>
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByAssessmentTemplatelevel(Guid assessmentTemplateId, int level)
        {
            return AssessmentCriteria.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.Level == level);
        }

        /// <summary>
        /// Get AssessmentCriteria by competency and level ordered
        /// </summary>
        /// <returns>List of AssessmentCriteria.</returns>
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByCompetencylevel(Competency competency, int level)
        {
            return AssessmentCriteria.Where(a => a.CompetencyId == competency.Id && a.Level == level && a.AssessmentTemplateId == null);
        }

        /// <summary>
        /// Get AssessmentCriteria by competency and level ordered
        /// </summary>
        /// <returns>List of AssessmentCriteria.</returns>
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByCompetencylevelAssessment(Guid assessmentTemplateId, Guid competencyId, int level)
        {
            return AssessmentCriteria.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.CompetencyId == competencyId && a.Level == level);
        }

        /// <summary>
        /// Save AssessmentCriteria
        /// </summary>
        /// <param name="assessmentCriteria"></param>
        /// <returns>Saved AssessmentCriteria object (including generated Id)</returns>
        public AssessmentCriteria SaveAssessmentCriteria(AssessmentCriteria assessmentCriteria)
        {
            AssessmentCriteria saved = AssessmentCriteria.Add(assessmentCriteria);
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete AssessmentCriteria
        /// </summary>
        /// <param name="assessmentCriteria"></param>
        public void DeleteAssessmentCriteria(AssessmentCriteria assessmentCriteria)
        {
            //Check for null parameter value
            if (assessmentCriteria == null) return;

            AssessmentCriteria.Remove(assessmentCriteria);
            SaveChanges();
        }

        /// <summary>
        /// Delete All AssessmentCriterias
        /// </summary>
        public void DeleteAllAssessmentCriterias()
        {
            var assessmentCriterias = GetAllAssessmentCriteria();
            foreach (var assessmentCriteria in assessmentCriterias.ToList())
            {
                AssessmentCriteria.Remove(assessmentCriteria);
                SaveChanges();
            }
        }

        /// <summary>
        /// Update AssessmentCriteria
        /// </summary>
        /// <param name="assessmentCriteria"></param>
        /// <returns></returns>
        public object UpdateAssessmentCriteria(AssessmentCriteria assessmentCriteria)
        {
            var thisAssessmentCriteria = AssessmentCriteria.Find(assessmentCriteria.Id);
            thisAssessmentCriteria.Level = assessmentCriteria.Level;
            thisAssessmentCriteria.CompetencyId = assessmentCriteria.CompetencyId;
            thisAssessmentCriteria.Text = assessmentCriteria.Text;
            thisAssessmentCriteria.Updated = DateTime.UtcNow;
            thisAssessmentCriteria.AssessmentTemplateId = assessmentCriteria.AssessmentTemplateId;
            thisAssessmentCriteria.HexColour = assessmentCriteria.HexColour;
            SaveChanges();
            return thisAssessmentCriteria;
        }
        #endregion

        #region DefaultLevelColour CRUD

        /// <summary>
        /// CRUD DefaultLevelColour
        /// </summary>
        /// 
        /// <param name="id">defaultLevelColour ID.</param>
        /// <returns>Found DefaultLevelColour.</returns>
        public DefaultLevelColour GetDefaultLevelColourById(Guid id)
        {
            return DefaultLevelColour.Find(id);
        }

        /// <summary>
        /// Get all DefaultLevelColour
        /// </summary>
        /// <returns>List of DefaultLevelColour.</returns>
        public IQueryable<DefaultLevelColour> GetAllDefaultLevelColours()
        {
            return DefaultLevelColour.AsQueryable();
        }

        /// <summary>
        /// Get DefaultLevelColour by Level
        /// </summary>
        /// <returns>List of DefaultLevelColour.</returns>
        public IQueryable<DefaultLevelColour> GetDefaultLevelColourByLevel(int level)
        {
            return DefaultLevelColour.Where(a => a.Level == level);
        }

        /// <summary>
        /// Save DefaultLevelColour
        /// </summary>
        /// <param name="defaultLevelColour"></param>
        /// <returns>Saved DefaultLevelColour object (including generated Id)</returns>
        public DefaultLevelColour SaveThreshold(DefaultLevelColour defaultLevelColour)
        {
            DefaultLevelColour saved = DefaultLevelColour.Add(defaultLevelColour);
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete DefaultLevelColour
        /// </summary>
        /// <param name="defaultLevelColour"></param>
        public void DeleteDefaultLevelColour(DefaultLevelColour defaultLevelColour)
        {
            //Check for null parameter value
            if (defaultLevelColour == null) return;

            DefaultLevelColour.Remove(defaultLevelColour);
            SaveChanges();
        }

        /// <summary>
        /// Delete All DefaultLevelColours
        /// </summary>
        public void DeleteAllDefaultLevelColour()
        {
            var defaultLevelColours = GetAllDefaultLevelColours();
            foreach (var defaultLevelColour in defaultLevelColours.ToList())
            {
                DefaultLevelColour.Remove(defaultLevelColour);
                SaveChanges();
            }
        }

        /// <summary>
        /// Update DefaultLevelColour
        /// </summary>
        /// <param name="defaultLevelColour"></param>
        /// <returns></returns>
        public object UpdateDefaultLevelColour(DefaultLevelColour defaultLevelColour)
        {
            var thisDefaultLevelColour = DefaultLevelColour.Find(defaultLevelColour.Id);
            thisDefaultLevelColour.Level = defaultLevelColour.Level;
            thisDefaultLevelColour.HexColour = defaultLevelColour.HexColour;
            SaveChanges();
            return thisDefaultLevelColour;
        }
        #endregion

        #region Threshold CRUD

        /// <summary>
        /// CRUD Threshold
        /// </summary>
        /// 
        /// <param name="id">threshold ID.</param>
        /// <returns>Found Threshold.</returns>
        public Threshold GetThresholdById(Guid id)
        {
            return Threshold.Find(id);
        }

        /// <summary>
        /// Get all Thresholds
        /// </summary>
        /// <returns>List of Threshold.</returns>
        public IQueryable<Threshold> GetAllThresholds()
        {
            return Threshold.AsQueryable();
        }

        /// <summary>
        /// Get all Threshold by Competency
        /// </summary>
        /// <returns>List of Threshold.</returns>
        public IQueryable<Threshold> GetThresholdByCompetency(Competency competency)
        {
            return Threshold.Where(a => a.CompetencyId == competency.Id);
        }

        /// <summary>
        /// Save Threshold
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns>Saved Threshold object (including generated Id)</returns>
        public Threshold SaveThreshold(Threshold threshold)
        {
            Threshold saved = Threshold.Add(threshold);
            SaveChanges();
            return saved;
        }

        /// <summary>
        /// Delete Threshold
        /// </summary>
        /// <param name="threshold"></param>
        public void DeleteThreshold(Threshold threshold)
        {
            //Check for null parameter value
            if (threshold == null) return;

            Threshold.Remove(threshold);
            SaveChanges();
        }

        /// <summary>
        /// Delete All Threshold Criterias
        /// </summary>
        public void DeleteAllThresholdCriterias()
        {
            var thresholds = GetAllThresholds();
            foreach (var threshold in thresholds.ToList())
            {
                Threshold.Remove(threshold);
                SaveChanges();
            }
        }

        /// <summary>
        /// Update Threshold
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public object UpdateThreshold(Threshold threshold)
        {
            var thisThreshold = Threshold.Find(threshold.Id);
            thisThreshold.CompetencyId = threshold.CompetencyId;
            thisThreshold.Low = threshold.Low;
            thisThreshold.High = threshold.High;
            SaveChanges();
            return thisThreshold;
        }
        #endregion
    }
}
