using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;

namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao
{
    public partial class FrameworkManagerDao
    {
        /// <summary>
        ///     Deletes a Level Default
        /// </summary>
        /// <param name="levelDefault">(LevelDefault)Type of Level Default</param>
        public void DeleteLevelDefault(LevelDefault levelDefault)
        {
            if (levelDefault == null) return;
            // Attaching first lets an entity loaded by another context, or built by the caller, be
            // removed through this context; without it Remove throws for an entity this context
            // does not track.
            Context.LevelDefaults.Attach(levelDefault);
            Context.LevelDefaults.Remove(levelDefault);
            Context.SaveChanges();
        }

        /// <summary>
        ///     Deletes all Level Defaults
        /// </summary>
        public void DeleteAllLevelDefaults()
        {
            // Every row is loaded and marked for removal, then deleted in a single SaveChanges
            // call. An empty table just saves nothing.
            foreach (var levelDefault in Context.LevelDefaults)
            {
                Context.LevelDefaults.Remove(levelDefault);
            }
            Context.SaveChanges();
        }

        /// <summary>
        ///     Updates a Level Default
        /// </summary>
        /// <param name="levelDefault">(LevelDefault)Type of Level Default</param>
        public object UpdateLevelDefault(LevelDefault levelDefault)
        {      
            // Marking the entity Modified makes SaveChanges write every mapped column from this
            // object, not only the changed ones. The caller must pass a fully populated entity
            // with its key set.
            Context.Entry(levelDefault).State = System.Data.Entity.EntityState.Modified;
            Context.SaveChanges();
            return levelDefault;
        }

        #region Framework Default Methods

        /// <summary>
        ///     Gets an individual Framework Default by ID
        /// </summary>
        /// <param name="id">(Guid)ID of the Framework Default</param>
        /// <returns>(FrameworkDefault)A framework default object</returns>
        public FrameworkDefault GetFrameworkDefaultById(Guid id)
        {
            return Context.FrameworkDefaults.Find(id);
        }

        /// <summary>
        ///     Returns all Framework Defaults
        /// </summary>        
        /// <returns>(IQueryable<FrameworkDefault>) A list of Framework Defaults</returns>
        public IQueryable<FrameworkDefault> GetAllFrameworkDefaults()
        {
            return Context.FrameworkDefaults;
        }

        /// <summary>
        ///     Returns all Framework Defaults
        /// </summary>        
        /// <returns>(List<FrameworkDefault>) A list of Framework Defaults</returns>
        public List<FrameworkDefault> GetAllFrameworkDefaultsAsList()
        {
            return Context.FrameworkDefaults.ToList();
        }

        /// <summary>
        ///     Gets all Framework Defaults with a specified level
        /// </summary>
        /// <param name="level">(int)The level of Framework Default</param>
        /// <returns>(IQueryable<FrameworkDefault>)A list of Framework Defaults</returns>
        public IQueryable<FrameworkDefault> GetFrameworkDefaultByLevel(int level)
        {
            return Context.FrameworkDefaults.Where(a => a.Level == level);
        }

        /// <summary>
        ///     Gets all Framework Defaults with a specified level
        /// </summary>
        /// <param name="level">(int)The level of Framework Default</param>
        /// <returns>(List<FrameworkDefault>)A list of Framework Defaults</returns>
        public List<FrameworkDefault> GetFrameworkDefaultByLevelAsList(int level)
        {
            return Context.FrameworkDefaults.Where(a => a.Level == level).ToList();
        }

        /// <summary>
        ///     Saves a Framework Default
        /// </summary>
        /// <param name="frameworkDefault">(FrameworkDefault)A framework default object</param>
        /// <returns>(FrameworkDefault)The saved framework default object</returns>
        public FrameworkDefault SaveFrameworkDefault(FrameworkDefault frameworkDefault)
        {
            // This local context shadows the shared Context field and is disposed on return. The
            // saved entity is therefore not tracked by the shared Context afterwards.
            using (var Context = new SYNEMEXContext())
            {
                Context.FrameworkDefaults.Add(frameworkDefault);
                Context.SaveChanges();
                return frameworkDefault;
            }
        }

        /// <summary>
        ///     Deletes a Framework Default
        /// </summary>
        /// <param name="frameworkDefault">(FrameworkDefault)The framework default object</param>
        public void DeleteFrameworkDefault(FrameworkDefault frameworkDefault)
        {
            if (frameworkDefault == null) return;
            // Same attach-then-remove pattern as for level defaults, so detached entities can be
            // deleted.
            Context.FrameworkDefaults.Attach(frameworkDefault);
            Context.FrameworkDefaults.Remove(frameworkDefault);
            Context.SaveChanges();
        }

        /// <summary>
        ///     Deletes all Framework Defaults
        /// </summary>
        public void DeleteAllFrameworkDefaults()
        {
            foreach (var frameworkDefault in Context.FrameworkDefaults)
            {
                Context.FrameworkDefaults.Remove(frameworkDefault);
            }
            Context.SaveChanges();
        }

        /// <summary>
        ///     Updates a Framework Default
        /// </summary>
        /// <param name="frameworkDefault">(FrameworkDefault)the framework default object</param>
        /// <returns>(FrameworkDefault)The updated framework default object</returns>
        public object UpdateFrameworkDefault(FrameworkDefault frameworkDefault)
        {      
            // Every mapped column is overwritten from the passed object, so it must be fully
            // populated.
            Context.Entry(frameworkDefault).State = System.Data.Entity.EntityState.Modified;
            Context.SaveChanges();
            return frameworkDefault;
        }

        #endregion

        #region Competency Methods

        /// <summary>
        ///     Gets a competency object by Guid
        /// </summary>
        /// <param name="id">(Guid)Unique ID of the competency object</param>
        /// <returns>(Competency)A competency object</returns>
        public Competency GetCompetencyById(Guid id)
        {
            return Context.Competencies.Find(id);
        }

        /// <summary>
        ///     Returns all Competency objects
        /// </summary>        
        /// <returns>(IQueryable<Competency>) A list of competency objects</returns>
        public IQueryable<Competency> GetAllCompetencies()
        {
            return Context.Competencies;
        }

        /// <summary>
        ///     Returns all Competency objects
        /// </summary>        
        /// <returns>(List<Competency>) A list of competency objects</returns>
        public List<Competency> GetAllCompetenciesAsList()
        {
            return Context.Competencies.ToList();
        }

        /// <summary>
        ///     Gets all Competencies by Framework
        /// </summary>
        /// <param name="frameworkId">(Guid)Framework ID</param>
        /// <returns>(IQueryable<Competency>)A list of Competencies</returns>
        public IQueryable<Competency> GetCompetenciesByFramework(Guid frameworkId)
        {
            return Context.Competencies.Where(a => a.Framework == frameworkId);
        }

        /// <summary>
        ///     Gets all Competencies by Framework
        /// </summary>
        /// <param name="frameworkId">(Guid)Framework ID</param>
        /// <returns>(List<Competency>)A list of Competencies</returns>
        public List<Competency> GetCompetenciesByFrameworkAsList(Guid frameworkId)
        {
            return Context.Competencies.Where(a => a.Framework == frameworkId).ToList();
        }

        /// <summary>
        ///     Gets all Competencies by Framework and whether there is a category assigned or not
        /// </summary>
        /// <param name="frameworkId">(Guid)Framework ID</param>
        /// <param name="category">(Bool)A true or false if the competencies should have a category or not</param>
        /// <returns>(IQueryable<Competency>)A list of Competencies</returns>
        public IQueryable<Competency> GetCompetenciesByFramework(Guid frameworkId, bool category)
        {
            if (category)
            {
                // Category is a nullable Guid here. The true branch keeps only competencies that
                // have a category, and the false branch only those without one.
                return Context.Competencies.Where(a => a.Framework == frameworkId && a.Category != null);
            }
            else
            {
                return Context.Competencies.Where(a => a.Framework == frameworkId && a.Category == null);
            }
        }

        /// <summary>
        ///     Gets all Competencies by Framework and whether there is a category assigned or not
        /// </summary>
        /// <param name="frameworkId">(Guid)Framework ID</param>
        /// <param name="category">(Bool)A true or false if the competencies should have a category or not</param>
        /// <returns>(List<Competency>)A list of Competencies</returns>
        public List<Competency> GetCompetenciesByFrameworkAsList(Guid frameworkId, bool category)
        {
            if (category)
            {
                return Context.Competencies.Where(a => a.Framework == frameworkId && a.Category != null).ToList();
            }
            else
            {
                return Context.Competencies.Where(a => a.Framework == frameworkId && a.Category == null).ToList();
            }
        }

        /// <summary>
        ///     Gets all Competencies by Parent ID
        /// </summary>
        /// <param name="parentId">(Guid)Parent ID</param>
        /// <returns>(IQueryable<Competency>)A list of Competencies</returns>
        public IQueryable<Competency> GetCompetenciesByParentId(Guid parentId)
        {
            return Context.Competencies.Where(a => a.ParentId == parentId);
        }

        /// <summary>
        ///     Gets all Competencies by Parent ID
        /// </summary>
        /// <param name="parentId">(Guid)Parent ID</param>
        /// <returns>(List<Competency>)A list of Competencies</returns>
        public List<Competency> GetCompetenciesByParentIdAsList(Guid parentId)
        {
            return Context.Competencies.Where(a => a.ParentId == parentId).ToList();
        }

        /// <summary>
        ///     Gets all Competencies by Category ID
        /// </summary>
        /// <param name="categoryId">(Guid)Category ID</param>
        /// <returns>(IQueryable<Competency>)A list of Competencies</returns>
        public IQueryable<Competency> GetCompetenciesByCategory(Guid categoryId)
        {
            return Context.Competencies.Where(a => a.Category == categoryId);
        }

        /// <summary>
        ///     Gets all Competencies by Relationship ID
        /// </summary>
        /// <param name="relationshipId">(Guid)Relationship ID</param>
        /// <returns>(IQueryable<Competency>)A list of Competencies</returns>
        public IQueryable<Competency> GetCompetenciesByRelationship(Guid relationshipId)
        {
            return Context.Competencies.Where(a => a.RelationshipId == relationshipId);
        }

        /// <summary>
        ///     Gets all Competencies by Relationship ID
        /// </summary>
        /// <param name="relationshipId">(Guid)Relationship ID</param>
        /// <returns>(IQueryable<Competency>)A list of Competencies</returns>
        public IQueryable<Competency> GetCompetenciesByRelationship(Guid relationshipId, Guid framework)
        {
            return Context.Competencies.Where(a => a.RelationshipId == relationshipId && a.Framework == framework);
        }

        /// <summary>
        ///     Saves a Competency object
        /// </summary>
        /// <param name="competency">(Competency)A competency object to be saved</param>
        /// <returns>(Competency)The saved competency object</returns>
        public Competency SaveCompetency(Competency competency)
        {
            // A separate, short-lived context is used for the insert, so the competency is not
            // tracked by the shared Context afterwards.
            using (var Context = new SYNEMEXContext())
            {
                // The navigation properties are cleared before Add. If they stayed set, Add would
                // also mark the referenced template and parent as new and try to insert them
                // again. The links are kept through the foreign key values.
                competency.FrameworkTemplate = null;
                competency.ParentCompetency = null;
                Context.Competencies.Add(competency);
                Context.SaveChanges();
                return competency;
            }
        }

        /// <summary>
        ///     Deletes a Competency
        /// </summary>
        /// <param name="competency">(Competency)The competency object</param>
        public void DeleteCompetency(Competency competency)
        {
            if (competency == null) return;

            // A competency whose ParentId equals its own framework id is that framework's root.
            // The template's reference to it is cleared and saved first, so the template no longer
            // points at the row about to be deleted.
            if (competency.Framework == competency.ParentId)
            {
                FrameworkTemplate frameworkTemplate = GetFrameworkTemplateById(competency.Framework);
                frameworkTemplate.RootCompetencyGuid = null;

                Context.Entry(frameworkTemplate).State = System.Data.Entity.EntityState.Modified;
                Context.SaveChanges();
            }

            // Assessment criteria that belong to the competency are marked for removal before the
            // competency itself. All of them go in the same SaveChanges as the competency.
            foreach (var criteria in Context.AssessmentCriterias.Where(a => a.CompetencyId == competency.Id))
            {
                Context.AssessmentCriterias.Attach(criteria);
                Context.AssessmentCriterias.Remove(criteria);

            }

            try
            {
                // If this SaveChanges throws, the exception is passed on to the caller, so the
                // caller sees that the delete failed.
                Context.Competencies.Attach(competency);
                Context.Competencies.Remove(competency);
                Context.SaveChanges();
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        ///     Deletes all Competencies
        /// </summary>
        public void DeleteAllCompetencies()
        {
            // Every ParentId is nulled and saved before any row is deleted, so the parent links
            // cannot block deletes, whatever order they run in. Because ParentId is now null, the
            // root check inside DeleteCompetency never matches on this path.
            Context.Competencies.ToList().ForEach(competency => competency.ParentId = null);
            Context.SaveChanges();
            foreach (var competency in Context.Competencies.ToList())
            {
                DeleteCompetency(competency);
            }
        }

        /// <summary>
        ///     Updates a Competency
        /// </summary>
        /// <param name="competency">(Competency)A competency object</param>
        /// <returns>(Competency)The updated competency object</returns>
        public object UpdateCompetency(Competency competency)
        {            
            // Every mapped column is overwritten from the passed object, so it must be fully
            // populated.
            Context.Entry(competency).State = System.Data.Entity.EntityState.Modified;
            Context.SaveChanges();
            return competency;
        }
        #endregion


        /// <summary>
        ///     Gets the competency colour
        /// </summary>
        /// <param name="comp">(Competency)Competency to find colour for</param>
        /// <returns>(String)Colour as a hex code</returns>
        public string GetCompetencyColour(Competency comp)
        {
            // An empty string is returned when the competency has no category, when the category
            // is Guid.Empty, or when the catalogue has no entry for it.
            string colour = "";
            Guid? category = comp.Category;

            if (category != null)
            {
                if (category != Guid.Empty)
                {
                    IList<CompetencyCatalogue> compCatalogue = GetCompetencyCatalogueByCategoryAsList(category.Value);

                    // If several catalogue entries match, the last one enumerated wins.
                    foreach (CompetencyCatalogue competencyCatObj in compCatalogue)
                    {
                        colour = competencyCatObj.HexColour;
                    }
                }
            }

            return colour;
        }

        /// <summary>
        ///     Gets the HTML string of the competencies
        /// </summary>
        /// <param name="frameworkId">ID of the framework</param>
        /// <returns>String of HTML detailing the competencies in this framework</returns>
        public string CompetencyHtml(Guid frameworkId, bool showRoot)
        {
            // This placeholder is returned when no template is found or no template has
            // competencies. Each template that has competencies replaces the whole string, so only
            // the last such template appears in the result.
            string sAny = "<strong>No current competencies available.</strong>";
            IList<FrameworkTemplate> competencies = GetAllFrameworkTemplateObjectAsList(frameworkId);
            foreach (FrameworkTemplate frameworkTemplateObj in competencies)
            {
                ICollection<Competency> competencyList = frameworkTemplateObj.Competencies;
                FrameworkTemplate framework = GetFrameworkTemplateById(frameworkId);
                bool readOnly;

                // Once a framework is in Review, WaitingForApproval or Approved, it is read-only.
                // The flag is passed down so that no node in the tree offers add actions.
                if (framework.Status == FrameworkTemplate.FrameworkStatus.Review || framework.Status == FrameworkTemplate.FrameworkStatus.Approved || framework.Status == FrameworkTemplate.FrameworkStatus.WaitingForApproval)
                    readOnly = true;
                else
                    readOnly = false;

                if (competencyList.Any())
                {
                    sAny = "<div id='tree'><UL>";
                    Competency rootCompetency = frameworkTemplateObj.RootCompetency;
                    // Only the root's direct children are top-level nodes. When there is no root
                    // competency this sequence is empty, and only the empty tree wrapper is
                    // written.
                    var rootComps = competencyList.Where(e => rootCompetency != null && e.ParentId == rootCompetency.Id);
                    string allowGroup = "true";
                    string allowComp = "true";

                    if(rootCompetency != null)
                    {
                        if (rootComps.Any())
                        {
                            foreach(Competency comp in rootComps.ToList())
                            {
                                // One direct child without a category is enough to forbid adding a
                                // group under the root.
                                if (comp.Category == null)
                                {
                                    allowGroup = "false";
                                }
                            }
                        }

                        if(ChildGroup(rootCompetency, competencyList))
                        {
                            allowComp = "false";
                        }
                        string rootcname = rootCompetency.Name;
                        // Only the visible label is shortened. For example, a 75-character name
                        // becomes its first 60 characters plus "...", 63 characters in all. The
                        // full name is still written to the data attribute.
                        if (rootCompetency.Name.Length > 60)
                        {
                            rootcname = rootcname.Substring(0, 60) + "...";
                        }
                        if (readOnly)
                        {
                            allowGroup = "false";
                            allowComp = "false";
                        }

                        // The description and name go inside single-quoted values within a
                        // double-quoted attribute, encoded as GetChild encodes its nodes' values.
                        // allowDelete is always false for the root.
                        string rootData = "data=\"cat:'root', allowComp:'" + allowComp + "', allowGroup:'" + allowGroup + "', allowDelete:'false',cid:'" + rootCompetency.Id + "',desc:'" + EncodeDataValue(rootCompetency.Description) + "',cname:'" + EncodeDataValue(rootCompetency.Name) + "'\"";
                        string rootDataValue = rootcname.Replace("<", "&#60;").Replace(">", "&#62;").Replace("'", "\\'").Replace("\"", "&quot;");
                        string rootColour = GetCompetencyColour(rootCompetency);

                        if (!String.IsNullOrEmpty(rootColour))
                        {
                            // The colour comes from the catalogue and is HTML-encoded before it
                            // goes into the font tag's attribute.
                            rootDataValue = "<font color='" + System.Net.WebUtility.HtmlEncode(rootColour) + "'>" + rootcname.Replace("<", "&#60;").Replace(">", "&#62;").Replace("'", "\\'").Replace("\"", "&quot;") + "</font>";
                        }

                        // In title and tooltip, & is replaced first, so the entities added by the
                        // later replacements are not escaped a second time.
                        sAny += " <li id='" + rootCompetency.Id + "' " + rootData + " class='folder'  title='" + rootCompetency.Description.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("\n", "").Replace("\r", "").Replace("'", "&#39;").Replace("<", "&#60;").Replace(">", "&#62;") + "' tooltip='" + rootCompetency.Description.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("\n", "").Replace("\r", "").Replace("'", "&#39;").Replace("<", "&#60;").Replace(">", "&#62;") + "'>" + rootDataValue;
                    }
                    // The nested list is opened only when there are children, so a root with no
                    // children gives an empty folder rather than an empty UL.
                    if (rootComps.Any()) { 
                        sAny += "<UL>";
                    }

                    // Each top-level child's subtree is built by GetChild with the same read-only
                    // flag, and the results are appended in list order.
                    sAny = rootComps
                        .ToList().Select(competency => this.GetChild(competency, competencyList, "", readOnly))
                        .Aggregate(sAny, (current, childString) => current + childString);

                    if (rootComps.Any())
                    {
                        sAny += "</UL>";
                    }

                    sAny += "</UL></div>";
                }
            }
            return sAny;
        }
    }
}
