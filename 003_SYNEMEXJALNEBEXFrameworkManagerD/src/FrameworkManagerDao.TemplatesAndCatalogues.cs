/*
 * Reads, saves, updates and deletes framework templates, competency catalogues and level defaults
 * through Entity Framework. Most methods use the shared Context, but the save methods for new
 * templates, catalogues and level defaults open their own SYNEMEXContext and dispose it at the
 * end. A template's root competency is the one whose Framework and ParentId both equal the
 * template's Id. SaveFrameworkTemplate creates that root, UpdateFrameworkTemplate copies the
 * template's name and description onto it, and DeleteFrameworkTemplate removes it before the
 * template. When a visualised template is updated as Published, ResetVisulise first clears
 * Visualise on the currently visualised published master.
 */
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using System;


namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao
{
    public partial class FrameworkManagerDao
    {
        /// <summary>
        /// Keeps templates of the given organisation whose Status casts to the number 1 and that
        /// either have no TypeId or are of Published type.
        /// </summary>
        public List<FrameworkTemplate> GetFrameworkTemplatesByPublishedOrganisationAsList(Guid orgId)
        {
            return Context.FrameworkTemplates.Where(a => a.Organisation == orgId && (int) a.Status == 1 &&
                    (a.TypeId == null || a.Type == FrameworkTemplate.FrameworkType.Published)
                ).ToList();
        }

        /// <summary>
        /// Applies the same type filter as the list variant, but returns a deferred query that runs
        /// against Context only when it is enumerated.
        /// </summary>
        public IQueryable<FrameworkTemplate> GetFrameworkTemplatesByStatus(FrameworkTemplate.FrameworkStatus status)
        {
            return Context.FrameworkTemplates.Where(a => a.Status == status && 
                    (a.TypeId == null || a.Type == FrameworkTemplate.FrameworkType.Published)
                );

        }

        /// <summary>
        /// Runs the same query as GetFrameworkTemplatesByStatus and loads the results immediately.
        /// </summary>
        public List<FrameworkTemplate> GetFrameworkTemplatesByStatusAsList(FrameworkTemplate.FrameworkStatus status)
        {
            return Context.FrameworkTemplates.Where(a => a.Status == status &&
                    (a.TypeId == null || a.Type == FrameworkTemplate.FrameworkType.Published)
                ).ToList();

        }

        /// <summary>
        /// Works in its own context, so changes are written by that context and not by the shared
        /// Context. Only a template without an Id is inserted. The root competency step below runs
        /// only if the template has an Id after that insert.
        /// </summary>
        public FrameworkTemplate SaveFrameworkTemplate(FrameworkTemplate frameworkTemplate)
        {
            // Stays null when the template already has a root competency.
            Competency comp = null;
            using (var ctx = new SYNEMEXContext())
            {
                if (!frameworkTemplate.Id.HasValue)
                {
                    ctx.FrameworkTemplates.Add(frameworkTemplate);
                    ctx.SaveChanges();

                }

                // Runs for existing templates too, but only adds a root competency when the
                // template does not have one yet.
                if (frameworkTemplate.Id != null &&
                    !ctx.Competencies.Any(c => c.Framework == frameworkTemplate.Id && c.ParentId == frameworkTemplate.Id))
                {
                    // Example: a template with Id G gets a competency with Framework G and
                    // ParentId G, using the template's name and description and Category
                    // Guid.Empty.
                    comp = new Competency
                    {
                        Framework = (Guid) frameworkTemplate.Id, Name = frameworkTemplate.Name,
                        Description = frameworkTemplate.Description, ParentId = frameworkTemplate.Id,Category = Guid.Empty
                    };
                    if (ctx.Competencies != null)
                    {
                        ctx.Competencies.Add(comp);
                        ctx.SaveChanges();

                    }
                    // The link is also set on ctx's own copy of the template, so it is saved for
                    // existing templates as well.
                    frameworkTemplate.RootCompetency = comp;
                    // For a new template, Find returns the object ctx already tracks from the Add.
                    // For an existing one, it loads the stored row so the RootCompetency link is
                    // saved on that row.
                    var stored = ctx.FrameworkTemplates.Find(frameworkTemplate.Id);
                    if (stored != null)
                        stored.RootCompetency = comp;
                    ctx.SaveChanges();
                }
                
            }
            // The caller's object is returned and carries the RootCompetency set above.
            return frameworkTemplate;
        }

        /// <summary>
        /// Removes each competency's assessment criteria, then the competency, and finally the
        /// template. Each step is saved on its own, so rows deleted before a failure stay deleted.
        /// A null template does nothing.
        /// </summary>
        public void DeleteFrameworkTemplate(FrameworkTemplate frameworkTemplate)
        {
            if (frameworkTemplate == null)
                return;
            if (frameworkTemplate.Id != null)
            {
                // Matches competencies by comparing the string forms of the Guids, so Framework
                // must equal the template Id.
                var competencies =
                    Context.Competencies.Where(competency => competency.Framework.ToString() == frameworkTemplate.Id.ToString())
                        .ToList();

                foreach (Competency competency in competencies)
                {
                    var assessmentCriteria = Context.AssessmentCriterias.Where(criteria => criteria.CompetencyId == competency.Id).ToList();

                    // A failure here reloads the tracked criteria and is rethrown, so the
                    // competency is not removed.
                    try
                    {
                        foreach (AssessmentCriteria criteria in assessmentCriteria)

                        {
                            Context.AssessmentCriterias.Attach(criteria);
                            Context.AssessmentCriterias.Remove(criteria);
                        }

                        Context.SaveChanges();
                    }
                    catch (Exception e)
                    {
                        assessmentCriteria.ForEach(ReloadIfTracked);
                        throw;
                    }

                    FrameworkTemplate frameW = null;
                    try
                    {
                        // A root competency is referenced by the template's RootCompetencyGuid.
                        // That reference is cleared and saved before the competency itself is
                        // removed.
                        if (competency.Framework == competency.ParentId)
                        {
                            frameW = GetFrameworkTemplateById(competency.Framework);
                            frameW.RootCompetencyGuid = null;
                            Context.Entry(frameW).State = System.Data.Entity.EntityState.Modified;
                            Context.SaveChanges();
                        }
                        Context.Competencies.Remove(competency);
                        Context.SaveChanges();
                    }
                    catch (Exception e)
                    {
                        // Reloads every tracked entity touched in this step from the database, so
                        // Context keeps no pending changes after the rethrow.
                        assessmentCriteria.ForEach(ReloadIfTracked);
                        ReloadIfTracked(competency);
                        if (frameW != null)
                            ReloadIfTracked(frameW);
                        throw;
                        
                    }
                }
            }

            FrameworkTemplate frame = null;
            try
            {
                // If no stored template is found, frame is null and the next line throws. The
                // catch then returns without rethrowing, so a missing template ends the method
                // quietly.
                frame = Context.FrameworkTemplates.Find(frameworkTemplate.Id);
                // OriginalFramework is cleared in its own save, so that reference is gone in the
                // database before the row is removed.
                frame.OriginalFramework = null;
                Context.Entry(frame).State = System.Data.Entity.EntityState.Modified;
                Context.SaveChanges();

                Context.FrameworkTemplates.Remove(frame);

                Context.SaveChanges();
            }
            catch (Exception e)
            {
                if (frame == null)
                    return;
                ReloadIfTracked(frame);
                throw;
            }
        }

        /// <summary>
        /// Discards unsaved changes by reloading the entity's values from the database. Entities
        /// that Context does not track are left as they are.
        /// </summary>
        private void ReloadIfTracked(object entity)
        {
            var entry = Context.Entry(entity);
            if (entry.State != System.Data.Entity.EntityState.Detached)
                entry.Reload();
        }

        /// <summary>
        /// Only untyped or Published-type templates are deleted. However, OriginalFramework is
        /// cleared and saved on every template first, including those of other types.
        /// </summary>
        public void DeleteAllFrameworkTemplates()
        {
            var templates =
                Context.FrameworkTemplates.Where(a => a.TypeId == null || a.Type == FrameworkTemplate.FrameworkType.Published)
                    .ToList();

            Context.FrameworkTemplates.ToList().ForEach(template => template.OriginalFramework = null);

            Context.SaveChanges();
            
            // Each template goes through DeleteFrameworkTemplate, so its criteria and competencies
            // are removed before the template.
            foreach (var port in templates)
            {
                DeleteFrameworkTemplate(port);
            }
        }

        /// <summary>
        /// When a second context is passed, only the Name is copied to that context's copy and
        /// saved there. The full template is then marked modified in Context, and all its columns
        /// are written.
        /// </summary>
        public object UpdateFrameworkTemplate(FrameworkTemplate frameworkTemplate, SYNEMEXContext synemexContext = null)
        {
            if (frameworkTemplate.Status == FrameworkTemplate.FrameworkStatus.Published &&
                frameworkTemplate.Visualise)
            {
                // ResetVisulise calls this method again on the old master with Visualise set to
                // false, so that nested call does not reach this branch again.
                ResetVisulise();
            }

            if (synemexContext != null)
            {
                var framework = synemexContext.FrameworkTemplates.Find(frameworkTemplate.Id);
                framework.Name = frameworkTemplate.Name;
                synemexContext.Entry(framework).State = System.Data.Entity.EntityState.Modified;
                synemexContext.SaveChanges();
            }

            Context.Entry(frameworkTemplate).State = System.Data.Entity.EntityState.Modified;

            // Each competency whose ParentId string equals the template Id gets the template's
            // name and description. The one SaveChanges below writes these together with the
            // template.
            if (frameworkTemplate.Id != null)
                foreach (
                    var rootCompentency in
                        Context.Competencies.Where(
                            competency => competency.ParentId.ToString() == (frameworkTemplate.Id.ToString())).ToList())
                {
                    rootCompentency.Name = frameworkTemplate.Name;
                    rootCompentency.Description = frameworkTemplate.Description;
                    Context.Entry(rootCompentency).State = System.Data.Entity.EntityState.Modified;
                }

            Context.SaveChanges();
            return frameworkTemplate;
        }

        /// <summary>
        /// The published master framework shown in the visualisation, or null.
        /// </summary>
        public FrameworkTemplate GetAllPublishedMasterFrameworkByVisualise()
        {
            return Context.FrameworkTemplates.FirstOrDefault(a => a.Master && a.Status == FrameworkTemplate.FrameworkStatus.Published && a.Visualise);
        }

        /// <summary>
        /// Does nothing when no published master is visualised. Otherwise the master is saved
        /// through UpdateFrameworkTemplate, which also renames its root competencies.
        /// </summary>
        public void ResetVisulise()
        {
            var visualise = GetAllPublishedMasterFrameworkByVisualise();
            if (visualise != null)
            {
                visualise.Visualise = false;
                UpdateFrameworkTemplate(visualise);
            }
        }

        public CompetencyCatalogue GetCompetencyCatalogueById(Guid id)
        {
            return Context.CompetencyCatalogues.Find(id);
        }

        public IQueryable<CompetencyCatalogue> GetAllCompetencyCatalogues()
        {
            return Context.CompetencyCatalogues;
        }

        public List<CompetencyCatalogue> GetAllCompetencyCataloguesAsList()
        {
            return Context.CompetencyCatalogues.ToList();
        }

        public IQueryable<CompetencyCatalogue> GetCompetencyCatalogueByCategory(Guid category)
        {
            // Filters on CatalogueId, comparing it with the category argument.
            return Context.CompetencyCatalogues.Where(a => a.CatalogueId == category);
        }

        public List<CompetencyCatalogue> GetCompetencyCatalogueByCategoryAsList(Guid category)
        {
            return Context.CompetencyCatalogues.Where(a => a.CatalogueId == category).ToList();
        }

        /// <summary>
        /// The catalogue is added and saved in a short-lived context, so Context does not track it
        /// afterwards.
        /// </summary>
        public CompetencyCatalogue SaveCompetencyCatalogue(CompetencyCatalogue competencyCatalogue)
        {
            using (var ctx = new SYNEMEXContext())
            {
                ctx.CompetencyCatalogues.Add(competencyCatalogue);
                ctx.SaveChanges();
                return competencyCatalogue;
            }
        }

        public void DeleteCompetencyCatalogue(CompetencyCatalogue competencyCatalogue)
        {
            // Attach lets Context delete an entity it was not already tracking, for example one
            // loaded by another context.
            Context.CompetencyCatalogues.Attach(competencyCatalogue);
            Context.CompetencyCatalogues.Remove(competencyCatalogue);
            Context.SaveChanges();
        }

        public void DeleteAllCompetencyCatalogues()
        {
            // All catalogues are marked for removal and deleted in the single SaveChanges below.
            foreach (var price in Context.CompetencyCatalogues)
            {
                Context.CompetencyCatalogues.Remove(price);
            }
            Context.SaveChanges();
        }

        public object UpdateCompetencyCatalogue(CompetencyCatalogue competencyCatalogue)
        {
            // Marking the entity Modified writes every column, not only those that changed.
            Context.Entry(competencyCatalogue).State = System.Data.Entity.EntityState.Modified;
            Context.SaveChanges();
            return competencyCatalogue;
        }

        public LevelDefault GetLevelDefaultById(Guid id)
        {
            return Context.LevelDefaults.Find(id);
        }

        public IQueryable<LevelDefault> GetAllLevelDefaults()
        {
            return Context.LevelDefaults;
        }

        public List<LevelDefault> GetAllLevelDefaultsAsList()
        {
            return Context.LevelDefaults.ToList();
        }

        /// <summary>
        /// Like SaveCompetencyCatalogue, this adds the level default in its own context and returns
        /// the same object after the save.
        /// </summary>
        public LevelDefault SaveLevelDefault(LevelDefault levelDefault)
        {
            using (var ctx = new SYNEMEXContext())
            {
                ctx.LevelDefaults.Add(levelDefault);
                ctx.SaveChanges();
                return levelDefault;
            }
        }
       
        
    }
}
