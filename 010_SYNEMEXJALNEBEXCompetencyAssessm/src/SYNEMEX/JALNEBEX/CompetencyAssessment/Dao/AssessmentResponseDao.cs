/*
 * Stores assessment responses and their competency evidence items through an Entity Framework
 * context that the constructor creates and the inherited Context and Set expose. Before new
 * responses reach the base Add, they are stamped with the current time and a to-do status. Updates
 * and evidence additions save the context at once, and Delete removes the child evidence rows
 * before the parent.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using SYNEMEX.JALNEBEX.CompetencyAssessment.Domain.DataContracts;
using SYNEMEX.JALNEBEX.CompetencyAssessment.Domain.Models;
using SYNEMEX.JALNEBEX.DataInterface.EF;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao
{
    public class AssessmentResponseDao : EntityDao<AssessmentResponse>, IAssessmentResponse
    {
        public void Add(AssessmentResponse response)
        {
            // Status and time are overwritten on every add, so any values the caller set are
            // discarded.
            response.Status = SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties.MailboxItemStatus.ToDo;
            response.UpdatedOn = DateTime.Now;
            base.Add(response);
        }

        public AssessmentResponse GetById(Guid id)
        {
            return ((CompetencyAssessmentContext)Context).AssessmentResponses.Find(id);
        }

        public AssessmentResponse GetByAssessmentId(Guid id)
        {
            // Returns the first matching response, or null when the assessment has none.
            return((CompetencyAssessmentContext) Context).AssessmentResponses.FirstOrDefault(r => r.AssessmentId == id);
        }

        public AssessmentResponseDao ()
        {
            Context = new CompetencyAssessmentContext();
        }

        public AssessmentResponse Create()
        {
            var response = new AssessmentResponse
            {
                UpdatedOn = DateTime.Now,
                Status = SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties.MailboxItemStatus.ToDo
            };

            // Add sets the same status and time again, then passes the entity to the base Add.
            Add(response);

            return response;
        }

        public void Delete(Guid id)
        {
            var response = Set.Find(id);
            var itemResponses = new List<CompetencyEvidenceResponse>(response.CompetencyEvidenceResponses);
            foreach (var itemResponse in itemResponses)
            {
                Context.Entry(itemResponse).State = EntityState.Deleted;
            }

            // Saving the child deletions first means the parent is removed only after its evidence
            // rows are gone.
            Context.SaveChanges();
            Delete(response);
        }

        public void DeleteAll()
        {
            // ToList loads every row first, and the single SaveChanges commits all of the removals
            // together.
            foreach (var item in Set.ToList())
            {
                Set.Remove(item);
            }
            Context.SaveChanges();
        }

        /// <summary>
        /// The new item is not tracked or linked to any response; it is stored only when passed to
        /// Add(response, item).
        /// </summary>
        public CompetencyEvidenceResponse CreateItem()
        {
            return new CompetencyEvidenceResponse
            {
                UpdatedOn = DateTime.Now,
                Status = SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties.MailboxItemStatus.ToDo
            };
        }

        public AssessmentResponse Add(AssessmentResponse response, CompetencyEvidenceResponse responseItem)
        {
            response.CompetencyEvidenceResponses.Add(responseItem);
            Update(response);
            Context.SaveChanges();

            return response;
        }

        /// <summary>
        /// The new keyword hides the base Update, so the immediate save happens only when the call
        /// goes through this type.
        /// </summary>
        public new void Update(AssessmentResponse response)
        {
           base.Update(response);
           Context.SaveChanges();
        }


    }
}
