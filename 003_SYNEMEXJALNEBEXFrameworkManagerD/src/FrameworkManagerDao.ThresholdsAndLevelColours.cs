/*
 * Stores and reads assessment criteria, thresholds and default level colours through Entity
 * Framework. Reads, deletes and updates go through the shared Context. Queryable results stay tied
 * to that Context and run only when enumerated, while the List variants run at once. Inserts use a
 * fresh SYNEMEXContext that is disposed after SaveChanges, so the returned entity is not tracked
 * by the shared Context. Deletes therefore attach an entity before removing it.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;

namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao
{
    public partial class FrameworkManagerDao
    {
        #region Assessment Criteria
        /// <summary>
        /// The query is deferred: the filter on template, competency and level runs against the
        /// shared Context only when the result is enumerated. The AsList variant below runs the
        /// same filter immediately.
        /// </summary>
        public IQueryable<AssessmentCriteria> GetAssessmentCriteriaByCompetencylevelAssessment(Guid assessmentTemplateId, Guid competencyId, int level)
        {
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.CompetencyId == competencyId && a.Level == level);
        }

        public List<AssessmentCriteria> GetAssessmentCriteriaByCompetencylevelAssessmentAsList(Guid assessmentTemplateId, Guid competencyId, int level)
        {
            return Context.AssessmentCriterias.Where(a => a.AssessmentTemplateId == assessmentTemplateId && a.CompetencyId == competencyId && a.Level == level).ToList();
        }


        public AssessmentCriteria SaveAssessmentCriteria(AssessmentCriteria assessmentCriteria)
        {
            using (var context = new SYNEMEXContext())
            {
                // Add marks the whole reachable graph as Added, so clearing the navigation stops
                // an attached Competency from being inserted as a new row. The CompetencyId
                // foreign key still links the criteria to its competency.
                assessmentCriteria.Competency = null;
                context.AssessmentCriterias.Add(assessmentCriteria);
                context.SaveChanges();
                return assessmentCriteria;
            }
        }

        public void DeleteAssessmentCriteria(AssessmentCriteria assessmentCriteria)
        {
            if (assessmentCriteria == null)
                return;

            // Attach lets Remove work on an instance that was loaded or saved through another
            // context. Remove on a detached entity throws, so Attach must come first.
            Context.AssessmentCriterias.Attach(assessmentCriteria);
            Context.AssessmentCriterias.Remove(assessmentCriteria);
            Context.SaveChanges();
        }

        public void DeleteAllAssessmentCriterias()
        {
            // Each row is marked Deleted, and one SaveChanges then issues all the deletes. With no
            // rows, the save has nothing to do.
            foreach (AssessmentCriteria role in Context.AssessmentCriterias)
            {
                Context.AssessmentCriterias.Remove(role);
            }
            Context.SaveChanges();
        }

        public object UpdateAssessmentCriteria(AssessmentCriteria assessmentCriteria)
        {
            // Marking the entry Modified flags every scalar property, so every column is written
            // from this instance, including values left at their defaults. The key must match an
            // existing row, or SaveChanges reports the zero-row update as a concurrency error.
            Context.Entry(assessmentCriteria).State = EntityState.Modified;
            Context.SaveChanges();
            return assessmentCriteria;
        }
        #endregion

        #region Threshold
        public Threshold GetThresholdById(Guid id)
        {
            // Find first returns an instance already tracked by the shared Context, otherwise it
            // queries the database. It returns null when no row has this key.
            return Context.Thresholds.Find(id);
        }

        public IQueryable<Threshold> GetAllThresholds()
        {
            return Context.Thresholds;
        }

        public List<Threshold> GetAllThresholdsAsList()
        {
            return Context.Thresholds.ToList();
        }

        public IQueryable<Threshold> GetThresholdByCompetency(Competency competency)
        {
            // competency must be non-null, because its Id is read when the query is evaluated.
            return Context.Thresholds.Where(a => a.CompetencyId == competency.Id);
        }

        public List<Threshold> GetThresholdByCompetencyAsList(Competency competency)
        {
            return Context.Thresholds.Where(a => a.CompetencyId == competency.Id).ToList();
        }

        public Threshold SaveThreshold(Threshold threshold)
        {
            using (var context = new SYNEMEXContext())
            {
                // Cleared for the same reason as in SaveAssessmentCriteria, so that Add does not
                // insert the linked Competency again.
                threshold.Competency = null;
                context.Thresholds.Add(threshold);
                context.SaveChanges();
                return threshold;
            }
        }

        public void DeleteThreshold(Threshold threshold)
        {
            if (threshold == null)
                return;

            Context.Thresholds.Attach(threshold);
            Context.Thresholds.Remove(threshold);
            Context.SaveChanges();
        }

        public void DeleteAllThresholdCriterias()
        {
            foreach (Threshold role in Context.Thresholds)
            {
                Context.Thresholds.Remove(role);
            }
            Context.SaveChanges();
        }

        public object UpdateThreshold(Threshold threshold)
        {
            // This is the same full-row update as UpdateAssessmentCriteria, and the same instance
            // is returned typed as object.
            Context.Entry(threshold).State = EntityState.Modified;
            Context.SaveChanges();
            return threshold;
        }
        #endregion

        #region Default Level Colour
        public DefaultLevelColour GetDefaultLevelColourById(Guid id)
        {
            return Context.DefaultLevelColours.Find(id);
        }

        public IQueryable<DefaultLevelColour> GetAllDefaultLevelColours()
        {
            return Context.DefaultLevelColours;
        }

        public List<DefaultLevelColour> GetAllDefaultLevelColoursAsList()
        {
            return Context.DefaultLevelColours.ToList();
        }

        public IQueryable<DefaultLevelColour> GetDefaultLevelColourByLevel(int level)
        {
            return Context.DefaultLevelColours.Where(a => a.Level == level);
        }

        /// <summary>
        /// This overload of SaveThreshold inserts a DefaultLevelColour and is chosen by the
        /// argument type. No navigation is cleared before Add here.
        /// </summary>
        public DefaultLevelColour SaveThreshold(DefaultLevelColour defaultLevelColour)
        {
            using (var context = new SYNEMEXContext())
            {
                context.DefaultLevelColours.Add(defaultLevelColour);
                context.SaveChanges();
                return defaultLevelColour;
            }
        }

        public void DeleteDefaultLevelColour(DefaultLevelColour defaultLevelColour)
        {
            if (defaultLevelColour == null)
                return;

            Context.DefaultLevelColours.Attach(defaultLevelColour);
            Context.DefaultLevelColours.Remove(defaultLevelColour);
            Context.SaveChanges();
        }

        public void DeleteAllDefaultLevelColour()
        {
            // ToList loads all rows before any Remove, so the loop walks a fixed list instead of
            // the live query.
            foreach (DefaultLevelColour role in Context.DefaultLevelColours.ToList())
            {
                Context.DefaultLevelColours.Remove(role);
            }
            Context.SaveChanges();
        }

        public object UpdateDefaultLevelColour(DefaultLevelColour defaultLevelColour)
        {
            Context.Entry(defaultLevelColour).State = EntityState.Modified;
            Context.SaveChanges();
            return defaultLevelColour;
        }
        #endregion
    }
}
