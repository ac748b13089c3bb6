/*
 * Runs FrameworkManagerDao.DeleteFrameworkTemplate against a context whose competency and criteria
 * sets are replaced by wrappers that query only tracked entities, with every command answered by
 * NoServer. Making each delete report zero rows forces the criteria removal to fail, which lets
 * the test check that the competency is left untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Backend.Net48.Tests.Database;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using SYNEMEX.JALNEBEX.FrameworkManager.Dao;
using Xunit;

namespace Backend.Net48.Tests.FrameworkManager
{
    /// <summary>
    /// Deleting a template's competencies and criteria. No server: see NoServer; the sets are
    /// queried over what the context tracks.
    /// </summary>
    [Collection("SYNEMEXContext")]
    public class DeleteFrameworkTemplateTests
    {
        /// <summary>
        /// Changes go to the wrapped set, but every query, through Expression and Provider, runs as
        /// LINQ to Objects over Local, so no SQL is issued to read.
        /// </summary>
        private sealed class TrackedOnly<T> : IDbSet<T> where T : class
        {
            private readonly IDbSet<T> set;
            public TrackedOnly(IDbSet<T> set) { this.set = set; }
            public T Add(T entity) => set.Add(entity);
            public T Attach(T entity) => set.Attach(entity);
            public T Remove(T entity) => set.Remove(entity);
            public T Create() => set.Create();
            public TDerived Create<TDerived>() where TDerived : class, T => set.Create<TDerived>();
            public T Find(params object[] keyValues) => set.Find(keyValues);
            public ObservableCollection<T> Local => set.Local;
            public Type ElementType => typeof(T);
            public Expression Expression => set.Local.AsQueryable().Expression;
            public IQueryProvider Provider => set.Local.AsQueryable().Provider;
            /// <summary>
            /// Enumerates a copy of Local, so code that removes entities while looping does not
            /// change the collection being enumerated.
            /// </summary>
            public IEnumerator<T> GetEnumerator() => set.Local.ToList().GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        [Fact]
        public void AFailedCriteriaRemovalStopsTheDeletion()
        {
            using (var server = new NoServer { RowsAffected = 0 })
            using (var context = new SYNEMEXContext(new NullDatabaseInitializer<SYNEMEXContext>()))
            {
                var framework = Guid.NewGuid();
                var competency = context.Competencies.Attach(new Competency { Id = Guid.NewGuid(), Framework = framework, ParentId = Guid.NewGuid(), Name = "c" });
                context.AssessmentCriterias.Attach(new AssessmentCriteria { Id = Guid.NewGuid(), CompetencyId = competency.Id.Value, Level = 4, Text = "t" });
                // The entities are attached through the real sets before the swap, so each
                // wrapper's Local already holds them.
                context.Competencies = new TrackedOnly<Competency>(context.Competencies);
                context.AssessmentCriterias = new TrackedOnly<AssessmentCriteria>(context.AssessmentCriterias);

                Assert.ThrowsAny<Exception>(() => new FrameworkManagerDao(context, null).DeleteFrameworkTemplate(new FrameworkTemplate { Id = framework }));

                Assert.Equal(EntityState.Unchanged, context.Entry(competency).State);
                // Exactly one DELETE was issued and the competency is still Unchanged, so the
                // failure stopped the deletion before the competency was removed.
                Assert.Single(server.Commands, c => c.StartsWith("DELETE"));
            }
        }
    }
}
