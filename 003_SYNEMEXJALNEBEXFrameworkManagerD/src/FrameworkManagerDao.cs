using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using log4net;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;

namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao
{
    /// <summary>
    /// Main class for database access
    /// </summary>
    public partial class FrameworkManagerDao
    {
        protected SYNEMEXContext Context;
        protected ILog Logger;

        /// <summary>
        /// Contructor by parameters
        /// </summary>
        /// <param name="context">Queries framework</param>
        /// <param name="logger">Log framework</param>
        public FrameworkManagerDao(SYNEMEXContext context, ILog logger)
        {
            Context = context;
            Logger = logger;
        }

        /// <summary>
        /// Constructor over a new SYNEMEXContext and this class's logger
        /// </summary>
        public FrameworkManagerDao() : this(new SYNEMEXContext(), LogManager.GetLogger(typeof(FrameworkManagerDao)))
        {
        }

        #region Style

        /// <summary>
        /// Gets the style.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Style founded.</returns>
        public FrameworkStyle GetFrameworkStyleById(Guid id)
        {
            // Find checks entities already tracked by Context before querying, and returns null
            // when no style has this id.
            return Context.FrameworkStyles.Find(id);
        }

        /// <summary>
        /// Get all Frameworks Style
        /// </summary>
        /// <returns>List of Frameworks Style</returns>
        public IQueryable<FrameworkStyle> GetAllFrameworkStyles()
        {
            // Returned unexecuted, so the query runs on enumeration and needs Context to still be
            // alive then.
            return Context.FrameworkStyles;
        }

        /// <summary>
        /// Get all Frameworks Style as list
        /// </summary>
        /// <returns>List of Frameworks Style</returns>
        public List<FrameworkStyle> GetAllFrameworkStylesAsList()
        {
            return Context.FrameworkStyles.ToList();
        }

        /// <summary>
        /// Save into database a new Framework Style
        /// </summary>
        /// <param name="frameworkStyle">Framework Style</param>
        /// <returns>Framework Style saved</returns>
        public FrameworkStyle SaveFrameworkStyle(FrameworkStyle frameworkStyle)
        {
            // Uses a separate short-lived context rather than the shared Context, so the added
            // style is never tracked by Context; a later Delete or Update of it through this class
            // attaches it there as a new entity.
            using (var transaction = new SYNEMEXContext())
            {
                transaction.FrameworkStyles.Add(frameworkStyle);
                transaction.SaveChanges();
                return frameworkStyle;
            }
        }

        /// <summary>
        /// Delete into database a Framework Style
        /// </summary>
        /// <param name="frameworkStyle">Framework Style entity</param>
        public void DeleteFrameworkStyle(FrameworkStyle frameworkStyle)
        {
            // Attach requires the key to be set and no other tracked instance with that key in
            // Context, otherwise it throws; Remove then marks it Deleted without a prior read.
            Context.FrameworkStyles.Attach(frameworkStyle);
            Context.FrameworkStyles.Remove(frameworkStyle);
            Context.SaveChanges();
        }

        /// <summary>
        /// Delete {all} Framework Styles
        /// </summary>
        public void DeleteAllFrameworkStyles()
        {
            // Every style is loaded and deleted one by one, so the save issues one DELETE per row;
            // with no styles it saves nothing.
            foreach (var entity in Context.FrameworkStyles)
            {
                Context.FrameworkStyles.Remove(entity);
            }
            Context.SaveChanges();
        }

        /// <summary>
        /// updates the framework style.
        /// </summary>
        /// <param name="frameworkStyle">The framework style.</param>
        /// <returns>Framework Style updated</returns>
        public object UpdateFrameworkStyle(FrameworkStyle frameworkStyle)
        {
            // Marking the whole entity Modified makes SaveChanges write every mapped column, so
            // any property left unset on the passed object overwrites the stored value; the entity
            // must not already be tracked under another instance with the same key.
            Context.Entry(frameworkStyle).State = System.Data.Entity.EntityState.Modified;
            Context.SaveChanges();
            return frameworkStyle;
        }

        #endregion

        #region Framework

        /// <summary>
        /// Searchs the framework templates with their competencies and criteria.
        /// </summary>
        /// <returns>List of Framework Templates founded.</returns>
        public IQueryable<FrameworkTemplate> GetAllFrameworkTemplateObject(Guid frameworkId)
        {
            // Ids are unique keys, so this yields at most one template; Include loads the root
            // competency and each competency's assessment and target criteria in the same query
            // instead of on later access.
            return
               Context.FrameworkTemplates
                   .Where(a => a.Id == frameworkId)
                   .Include(a => a.RootCompetency)
                   .Include(a => a.Competencies)
                   .Include(a => a.Competencies.Select(t => t.AssessmentCriterias))
                   .Include(a => a.Competencies.Select(t => t.TargetCriterias));
        }

        /// <summary>
        /// Searchs the framework templates with their competencies and criteria as list.
        /// </summary>
        /// <returns>List of Framework Templates founded.</returns>
        public List<FrameworkTemplate> GetAllFrameworkTemplateObjectAsList(Guid frameworkId)
        {
            return
               Context.FrameworkTemplates
                   .Where(a => a.Id == frameworkId)
                   .Include(a => a.RootCompetency)
                   .Include(a => a.Competencies)
                   .Include(a => a.Competencies.Select(t => t.AssessmentCriterias))
                   .Include(a => a.Competencies.Select(t => t.TargetCriterias)).ToList();
        }

        /// <summary>
        /// Gets the framework template.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Framework Template founded.</returns>
        public FrameworkTemplate GetFrameworkTemplateById(Guid id)
        {
            // Returns null when no template has this id; competencies and criteria are not
            // included here.
            return Context.FrameworkTemplates.Find(id);
        }

        /// <summary>
        /// Gets all frameworks templates in the database
        /// </summary>
        /// <returns>Frameworks templates</returns>
        public IQueryable<FrameworkTemplate> GetAllFrameworkTemplates()
        {
            // Templates with no TypeId count as plain templates, so untyped rows are returned
            // together with those typed as Template.
            return
                Context
                    .FrameworkTemplates
                    .Where(
                        a =>
                        a.TypeId == null ||
                        a.Type == FrameworkTemplate.FrameworkType.Template);
        }

        /// <summary>
        /// Gets all frameworks templates in the database
        /// </summary>
        /// <returns>Frameworks templates</returns>
        public List<FrameworkTemplate> GetAllFrameworkTemplatesAsList()
        {
            return
                Context
                    .FrameworkTemplates
                    .Where(
                        a =>
                        a.TypeId == null ||
                        a.Type == FrameworkTemplate.FrameworkType.Template)
                    .ToList();
        }

        /// <summary>
        /// Gets all frameworks templates in the database as default framework
        /// </summary>
        /// <returns>Frameworks templates</returns>
        public IQueryable<FrameworkTemplate> GetFrameworkDefault(Guid organisationId)
        {
            // Only released default templates of the given organisation match; more than one can
            // match, and callers get an empty result when none is released.
            return
                Context
                    .FrameworkTemplates
                    .Where(a => a.Default
                                && a.Organisation == organisationId
                                && a.Status == FrameworkTemplate.FrameworkStatus.Released);
        }

        /// <summary>
        /// Gets all frameworks templates in the database as default framework as list
        /// </summary>
        /// <returns>Frameworks templates</returns>
        public List<FrameworkTemplate> GetFrameworkDefaultAsList(Guid organisationId)
        {
            // Same filter as GetFrameworkDefault, run at once while Context is alive.
            return
                Context
                    .FrameworkTemplates
                    .Where(a => a.Default
                                && a.Organisation == organisationId
                                && a.Status == FrameworkTemplate.FrameworkStatus.Released).ToList();
        }

        /// <summary>
        /// Get all frameworks templates in the database
        /// </summary>
        /// <param name="archived">Include Archived frameworks when it's true</param>
        /// <returns> frameworks templates</returns>
        public IQueryable<FrameworkTemplate> GetAllFrameworkTemplates(bool archived)
        {
            // When archived is true the filter matches the parameterless overload; when false,
            // archived templates are also excluded.
            return archived ? 
                Context
                    .FrameworkTemplates
                    .Where(
                        a =>
                        a.TypeId == null ||
                        a.Type == FrameworkTemplate.FrameworkType.Template)
                        : Context
                        .FrameworkTemplates
                        .Where(
                            a =>
                            (a.TypeId == null ||
                             a.Type == FrameworkTemplate.FrameworkType.Template) &&
                            a.Status != FrameworkTemplate.FrameworkStatus.Archived);
        }

        #endregion
    }
}
