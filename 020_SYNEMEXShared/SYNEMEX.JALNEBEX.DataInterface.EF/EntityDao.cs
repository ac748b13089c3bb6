using System;
using System.Data.Entity;
using System.Linq;

namespace SYNEMEX.JALNEBEX.DataInterface.EF
{
    /// <summary>
    /// Data access for one entity type (keyed by a Guid) over the context the derived DAO sets.
    /// Add, Delete and DeleteAll save at once; Update only marks the entity changed, the caller
    /// saves. Disposing the DAO disposes its context.
    /// </summary>
    public abstract class EntityDao<T> : IDisposable where T : class
    {
        protected DbContext Context { get; set; }

        protected DbSet<T> Set
        {
            get { return Context.Set<T>(); }
        }

        public virtual T GetById(Guid id)
        {
            return Set.Find(id);
        }

        public virtual void Add(T entity)
        {
            Set.Add(entity);
            Context.SaveChanges();
        }

        public virtual void Update(T entity)
        {
            Context.Entry(entity).State = EntityState.Modified;
        }

        public virtual void Delete(T entity)
        {
            Set.Remove(entity);
            Context.SaveChanges();
        }

        public virtual void Delete(Guid id)
        {
            Delete(GetById(id));
        }

        public virtual void DeleteAll()
        {
            Set.RemoveRange(Set.ToList());
            Context.SaveChanges();
        }

        public void Dispose()
        {
            if (Context != null)
            {
                Context.Dispose();
            }
        }
    }
}
