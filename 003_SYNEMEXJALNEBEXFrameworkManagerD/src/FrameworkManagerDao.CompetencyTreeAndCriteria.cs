/*
 * Renders a competency hierarchy, held as a flat list linked by ParentId, into nested HTML list
 * markup, and provides Entity Framework reads and writes for target and assessment criteria.
 * GetChild walks the tree recursively, asks ChildGroup and ChildCompetency which add actions each
 * node may offer, and escapes text through three private encoders, one per output context. Entries
 * with a Category are rendered as folders, entries without one as plain items. Most criteria
 * methods go through the shared Context and return either deferred queries or materialized lists,
 * while SaveTargetCriteria uses its own short-lived context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using System.Data.Entity;

using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;

namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao
{
    public partial class FrameworkManagerDao
    {
        /// <summary>
        /// Returns markup for topcompetency and its subtree: one li element, then, when it has
        /// children, a UL holding one li per child, recursing for each child that has children of
        /// its own. The incoming html value is replaced rather than appended to. Every level
        /// rescans the whole competencyList, so the cost grows with list size times node count.
        /// Name and Description must be non-null, and ParentId links must not form a cycle, or the
        /// recursion never ends.
        /// </summary>
        public string GetChild(Competency topcompetency, ICollection<Competency> competencyList, string html, bool readOnly)
        {
            string classtype = "";
            string data = "";
            // A lazy query over direct children; each Any() and ToList() below re-runs it against
            // the list.
            var foundcompetenies = competencyList.Where(e => e.ParentId == topcompetency.Id);
            string allowgroup = "true";
            string allowcomp = "true";
            // allowComp is sent as false whenever ChildGroup finds a group below this node.
            if (ChildGroup(topcompetency, competencyList))
            {
                allowcomp = "false";
            }
            if (foundcompetenies.Any())
            {
                // allowGroup becomes false as soon as any direct child has no Category.
                foreach (var foundcompetency in foundcompetenies.ToList())
                {
                    if (foundcompetency.Category == null)
                    {
                        allowgroup = "false";
                    }
                }
            }

            string comptitle = topcompetency.Name;
            // Only the visible label is shortened: a 55-character name becomes its first 40
            // characters plus "...", and the full name still goes into the cname data value.
            if (topcompetency.Name.Length > 40)
            {
                comptitle = comptitle.Substring(0, 40) + "...";
            }
            string allowDelete = "true";
            // readOnly is applied after the flags are computed and overrides all three.
            if (readOnly)
            {
                allowDelete = "false";
                allowcomp = "false";
                allowgroup = "false";

            }
            // Category decides the rendering: groups get the folder class and the computed flags,
            // while plain items always send allowComp and allowGroup as false.
            if (topcompetency.Category != null)
            {
                classtype = "class='folder'";
                // The data attribute is double-quoted and holds single-quoted pairs, which is why
                // EncodeDataValue escapes both quote kinds; Id and AssessmentId are inserted
                // without encoding.
                data = "data=\"cat:'" + EncodeDataValue(topcompetency.Category) + "', assesssmentId:'" + topcompetency.AssessmentId + "' ," +
                "comptype:'" + EncodeDataValue(topcompetency.CompType) + "', allowComp:'" + allowcomp + "', allowGroup:'" + allowgroup + "', allowDelete:'" + allowDelete + "', cid:'" + topcompetency.Id + "',desc:'" + EncodeDataValue(topcompetency.Description) + "',cname:'" + EncodeDataValue(topcompetency.Name) + "'\"";
            }
            else
            {
                data = "data=\"cid:'" + topcompetency.Id + "', assesssmentId:'" + topcompetency.AssessmentId + "', comptype:'" + EncodeDataValue(topcompetency.CompType) + "',allowComp:'false', allowGroup:'false', allowDelete:'" + allowDelete + "', desc:'" + EncodeDataValue(topcompetency.Description) + "',cname:'" + EncodeDataValue(topcompetency.Name) + "'\"";
            }
            string cname = EncodeLabel(comptitle);
            // The label is wrapped in a font tag only when a non-empty colour comes back, and the
            // colour itself is HTML-encoded.
            string orgcolor = GetCompetencyColour(topcompetency);
            if (!String.IsNullOrEmpty(orgcolor))
            {
                cname = "<font color='" + WebUtility.HtmlEncode(orgcolor) + "'>" + EncodeLabel(comptitle) + "</font>";
            }

            html = "<li id='" + topcompetency.Id + "' " + classtype + " " + data + " title='" + EncodeTitleValue(topcompetency.Description) + "' tooltip='" + EncodeTitleValue(topcompetency.Description) + "'>" + cname;
            // The UL is opened only when children exist, matching the close after the loop.
            if (foundcompetenies.Any())
            {
                html = html + "<UL>";
            }

            foreach (var competency in foundcompetenies.ToList())
            {
                // Flags are reset for each child so one sibling's values do not carry over to the
                // next.
                allowgroup = "true";
                allowcomp = "true";
                // Grandchildren of the top node, the children of this child.
                var childcompetencies = competencyList.Where(e => e.ParentId == competency.Id);
                if (ChildGroup(competency, competencyList))
                {
                    allowcomp = "false";
                }
                if (childcompetencies.Any())
                {
                    // When this child has children, allowgroup turns false if any child at the
                    // current level, this one or a sibling, lacks a Category.
                    foreach (var foundcompetency in foundcompetenies.ToList())
                    {
                        if (foundcompetency.Category == null)
                        {
                            allowgroup = "false";
                        }
                    }
                }
                classtype = "";
                if (competency.Category != null)
                {
                    string allowDelete1 = "true";
                    // readOnly is applied here only for groups; plain children reuse the top-level
                    // allowDelete, which already reflects readOnly.
                    if (readOnly)
                    {
                        allowDelete1 = "false";
                        allowcomp = "false";
                        allowgroup = "false";
                    }
                    classtype = "class='folder'";
                    // Child descriptions get a space inserted before each semicolon before
                    // encoding, which the top node's description does not.
                    data = "data=\"cat:'" + EncodeDataValue(competency.Category) + "', assesssmentId:'" + competency.AssessmentId + "', comptype:'" + EncodeDataValue(competency.CompType) + "', allowComp:'" + allowcomp + "', allowGroup:'" + allowgroup + "', allowDelete:'" + allowDelete1 + "', cid:'" + competency.Id + "',desc:'" + EncodeDataValue(competency.Description.Replace(";", " ;")) + "',cname:'" + EncodeDataValue(competency.Name) + "'\"";
                }
                else
                {
                    data = "data=\"cid:'" + competency.Id + "', assesssmentId:'" + competency.AssessmentId + "', comptype:'" + EncodeDataValue(competency.CompType) + "',allowComp:'false', allowGroup:'false', allowDelete:'" + allowDelete + "',desc:'" + EncodeDataValue(competency.Description.Replace(";", " ;")) + "',cname:'" + EncodeDataValue(competency.Name) + "'\"";
                }

                // A child with its own children is rendered by the recursive call, which builds
                // its li and data afresh, so the classtype and data computed above go unused for
                // it.
                if (childcompetencies.Any())
                {
                    html += GetChild(competency, competencyList, "", readOnly);
                }
                else
                {
                    // Leaf children get the same 40-character truncation and colour handling as
                    // the top node.
                    string comp = competency.Name;
                    if (competency.Name.Length > 40)
                    {
                        comp = comp.Substring(0, 40) + "...";
                    }
                    string cname1 = EncodeLabel(comp);
                    string orgcolor1 = GetCompetencyColour(competency);
                    if (!String.IsNullOrEmpty(orgcolor1))
                    {
                        cname1 = "<font color='" + WebUtility.HtmlEncode(orgcolor1) + "'>" + EncodeLabel(comp) + "</font>";
                    }
                    html = html + "<li id='" + competency.Id + "' " + classtype + " " + data + " title='" + EncodeTitleValue(competency.Description) + "' tooltip='" + EncodeTitleValue(competency.Description.Replace(";", " ;")) + "'>" + cname1;
                }
            }
            if (foundcompetenies.Any())
            {
                html = html + "</UL>";
            }

            return html;
        }

        /// <summary>
        /// Order matters: backslashes are doubled first, so the backslashes added before single
        /// quotes are not doubled again, and &amp; is replaced before ", &lt; and &gt;, so their
        /// entities are not re-escaped. Null becomes "". Example: O'Neil &lt;x&gt; yields O\'Neil
        /// &amp;#60;x&amp;#62;. Line breaks are dropped, not escaped.
        /// </summary>
        private static string EncodeDataValue(object value)
        {
            string text = Convert.ToString(value) ?? "";
            return text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\n", "").Replace("\r", "")
                .Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&#60;").Replace(">", "&#62;");
        }

        /// <summary>
        /// For the single-quoted title and tooltip attributes: &amp; goes first, a single quote
        /// becomes \&amp;#39;, and line breaks are removed. A null value throws.
        /// </summary>
        private static string EncodeTitleValue(string value)
        {
            return value.Replace("\n", "").Replace("\r", "").Replace("&", "&amp;").Replace("\"", "&quot;")
                .Replace("'", "\\&#39;").Replace("<", "&#60;").Replace(">", "&#62;");
        }

        /// <summary>
        /// Label text between tags: &amp; goes first, then angle brackets and quotes. Line breaks
        /// are kept.
        /// </summary>
        private static string EncodeLabel(string value)
        {
            return value.Replace("&", "&amp;").Replace("<", "&#60;").Replace(">", "&#62;").Replace("'", "\\'").Replace("\"", "&quot;");
        }

        /// <summary>
        /// True when a plain competency (no Category) sits directly under comp or under any chain
        /// of groups below it; descent continues only through groups. Example: A holds group G,
        /// which holds plain C. At A, G has a Category and has children, so the method recurses
        /// into G, finds C with a null Category and returns true. |= keeps an earlier true through
        /// later siblings.
        /// </summary>
        public bool ChildCompetency(Competency comp, ICollection<Competency> competencyList)
        {
            bool childcompexists = false;
            var foundcompetenies = competencyList.Where(e => e.ParentId == comp.Id);
            if (foundcompetenies.Any())
            {
                foreach (var foundcompetency in foundcompetenies.ToList())
                {
                    if (foundcompetency.Category == null)
                    {
                        childcompexists = true;
                    }
                    else
                    {
                        if (competencyList.Where(e => e.ParentId == foundcompetency.Id).Any())
                        {
                            childcompexists |= ChildCompetency(foundcompetency, competencyList);
                        }
                    }
                }
            }
            return childcompexists;
        }
        /// <summary>
        /// True when any direct child is a group. For a plain child that has children, the result
        /// also becomes true if ChildCompetency finds a plain competency below that child through
        /// groups. Example: A holds plain B, B holds group G, G holds plain C. At A, B is plain
        /// with a child, and ChildCompetency(B) reaches C through G, so the result is true.
        /// </summary>
        public bool ChildGroup(Competency comp, ICollection<Competency> competencyList)
        {
            bool childcompexists = false;
            var foundcompetenies = competencyList.Where(e => e.ParentId == comp.Id);
            if (foundcompetenies.Any())
            {
                foreach (var foundcompetency in foundcompetenies.ToList())
                {
                    if (foundcompetency.Category != null)
                    {
                        childcompexists = true;
                    }
                    else
                    {
                        if (competencyList.Where(e => e.ParentId == foundcompetency.Id).Any())
                        {

                            childcompexists |= ChildCompetency(foundcompetency, competencyList);
                        }
                    }
                }
            }

            return childcompexists;
        }

        public string CompetencyJson(Guid frameworkId, bool showRoot)
        {
            return "";
        }

        public string CompetencyXml(Guid frameworkId, bool showRoot)
        {
            return "";
        }

        public bool SaveCompetencyHtml(Guid newId, Guid oldId, string html)
        {
            return false;
        }

        // TARGET CRITERIA DAO METHODS
        // Get object method for target criteria
        public TargetCriteria GetTargetCriteriaById(Guid id)
        {
            // Find checks the entities Context already tracks before querying, and returns null
            // when no row has this key.
            return Context.TargetCriterias.Find(id);
        }

        // Gets all target criteria in the database. Returns a queryable object.
        public IQueryable<TargetCriteria> GetAllTargetCriteria()
        {
            // Deferred: nothing runs until enumeration, and the query stays bound to Context's
            // lifetime.
            return Context.TargetCriterias;
        }

        // Gets all target criteria in the database. Returns a list object.
        public List<TargetCriteria> GetAllTargetCriteriaAsList()
        {
            // Runs immediately and loads every row into memory.
            return Context.TargetCriterias.ToList();
        }

        // Gets target criteria based on the competency.
        public IQueryable<TargetCriteria> GetTargetCriteriaByCompetency(Competency competency)
        {
            // Only competency.Id is read; further filters on the result are still translated into
            // the same SQL query.
            return Context.TargetCriterias.Where(a => a.CompetencyId == competency.Id);
        }

        // Gets target criteria by competency and object id. Returns a queryable object.
        public IQueryable<TargetCriteria> GetTargetCriteriaByCompetencyAndObject(Competency competency, Guid objectId)
        {
            return Context.TargetCriterias.Where(a => a.CompetencyId == competency.Id && a.ObjectId == objectId);
        }

        // Gets all target criteria in the database based on object id. Returns a queryable object.
        public IQueryable<TargetCriteria> GetTargetCriteriaByObject(Guid objectId)
        {
            return Context.TargetCriterias.Where(a => a.ObjectId == objectId);
        }

        // Gets target criteria by competency and object id. Returns a list object.
        public List<TargetCriteria> GetTargetCriteriaByCompetencyAndObjectAsList(Competency competency, Guid objectId)
        {
            return Context.TargetCriterias.Where(a => a.CompetencyId == competency.Id && a.ObjectId == objectId).ToList();
        }

        // Saves target criteria to the database
        public TargetCriteria SaveTargetCriteria(TargetCriteria targetCriteria)
        {
            // A separate context, disposed at the end of the block, so the saved entity is not
            // tracked by Context.
            using (var ctx = new SYNEMEXContext())
            {
                // Clearing the navigation property keeps Add from marking the referenced
                // Competency as new as well, which would insert it again; the CompetencyId key
                // still links the row. The caller's object loses this reference.
                targetCriteria.Competency = null;
                ctx.TargetCriterias.Add(targetCriteria);
                ctx.SaveChanges();

                // The returned instance is detached once the block ends.
                return targetCriteria;
            }
        }

        // Deletes target criteria from the database
        public void DeleteTargetCriteria(TargetCriteria targetCriteria)
        {
            // A null argument does nothing.
            if (targetCriteria == null) return;

            // Attach lets a detached instance, such as one returned by SaveTargetCriteria, be
            // deleted. It throws if Context already tracks a different instance with the same key.
            Context.TargetCriterias.Attach(targetCriteria);
            Context.TargetCriterias.Remove(targetCriteria);
            Context.SaveChanges();
        }

        // Deletes all target criteria from the database
        public void DeleteAllTargetCriterias()
        {
            // Loop through all target criteria and delete them from the database
            foreach (var targetCriteria in Context.TargetCriterias)
            {
                // Every row is loaded and marked for removal, so SaveChanges issues one DELETE per
                // row; with an empty table there is nothing to save.
                Context.TargetCriterias.Remove(targetCriteria);
            }

            Context.SaveChanges();
        }

        // Update method for target criteria. The arguement that is passed in is included in the update.
        public object UpdateTargetCriteria(TargetCriteria targetCriteria)
        {
            // Setting Modified attaches the instance if needed and marks every scalar property as
            // changed, so all columns are written from this object, including any the caller left
            // at default values.
            Context.Entry(targetCriteria).State = EntityState.Modified;
            Context.SaveChanges();

            return targetCriteria;
        }

        // ASSESSMENT CRITERIA METHODS
        // Get object method for assessment criteria
        public AssessmentCriteria GetAssessmentCriteriaById(Guid id)
        {
            // Returns null when no row has this key; tracked entities are checked first.
            return Context.AssessmentCriterias.Find(id);
        }

        // Gets all assessment criteria in the database
        public IQueryable<AssessmentCriteria> GetAllAssessmentCriteria()
        {
            // Deferred and bound to Context, like the target criteria version.
            return Context.AssessmentCriterias;
        }

        // Gets all assessment criteria in the database
        public List<AssessmentCriteria> GetAllAssessmentCriteriaAsList()
        {
            return Context.AssessmentCriterias.ToList();
        }

        // Gets assessment criteria by competency
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByCompetency(Competency competency)
        {
            // Includes rows tied to a template and rows without one.
            return Context.AssessmentCriterias.Where(a => a.CompetencyId == competency.Id);
        }

        // Gets all assessment criteria as a list by competency
        public List<AssessmentCriteria> GetAssessmentCriteriaByCompetencyAsList(Competency competency)
        {
            return Context.AssessmentCriterias.Where(a => a.CompetencyId == competency.Id).ToList();
        }

        // Gets all assessment criteria that are not from an assessment template
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByCompetency(Competency competency, bool template)
        {
            // Unlike the one-argument overload, rows tied to a template are left out.
            return Context.AssessmentCriterias.Where(a => a.CompetencyId == competency.Id && a.AssessmentTemplateId == null);
        }

        // Gets all assessment criteria that are not from an assessment template as a list
        public List<AssessmentCriteria> GetAssessmentCriteriaByCompetencyAsList(Competency competency, bool template)
        {
            return Context.AssessmentCriterias.Where(a => a.CompetencyId == competency.Id && a.AssessmentTemplateId == null).ToList();
        }

        // Gets all assessment criteria by template
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByAssessmentTemplate(Guid assessmentTemplateId)
        {
            // Only rows tied to the given template; rows without a template never match.
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == assessmentTemplateId);
        }

        // Gets all assessment criteria by template as a list
        public List<AssessmentCriteria> GetAssessmentCriteriaByAssessmentTemplateAsList(Guid assessmentTemplateId)
        {
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == assessmentTemplateId).ToList();
        }

        // Gets all assessment criteria by template and competency
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByAssessmentTemplateCompetency(Guid assessmentTemplateId, Guid competencyId)
        {
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.CompetencyId == competencyId);
        }

        // Gets all assessment criteria by template and competency as a list
        public List<AssessmentCriteria> GetAssessmentCriteriaByAssessmentTemplateCompetencyAsList(Guid assessmentTemplateId, Guid competencyId)
        {
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.CompetencyId == competencyId).ToList();
        }

        // Gets all assessment criteria by template and level
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByAssessmentTemplatelevel(Guid assessmentTemplateId, int level)
        {
            // Level must match exactly, within the given template.
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.Level == level);
        }

        // Gets all assessment criteria by template and level as a list
        public List<AssessmentCriteria> GetAssessmentCriteriaByAssessmentTemplatelevelAsList(Guid assessmentTemplateId, int level)
        {
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.Level == level).ToList();
        }

        // Gets all assessment criteria by competency and level
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByCompetencylevel(Competency competency, int level)
        {
            // Unlike the template-level queries, this keeps only rows with no template.
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == null && a.CompetencyId == competency.Id && a.Level == level);
        }

        // Gets all assessment criteria by competency and level as a list
        public List<AssessmentCriteria> GetAssessmentCriteriaByCompetencylevelAsList(Competency competency, int level)
        {
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == null && a.CompetencyId == competency.Id && a.Level == level).ToList();
        }
    }
}
