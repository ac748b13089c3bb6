// Stand-in for the batch delete of the EntityFramework.Extended library (namespace
// EntityFramework.Extensions), which no package registry serves. Only the members the project
// calls are here: Delete (014's organisation and agreement DAOs) and DeleteAsync (001's
// ContextExtensions.ForceDeleteLoopAsync). Like the library, they remove the rows the query
// matches from the database at once and return how many went; unlike the library, which sends
// one DELETE statement, they load the matching entities, delete them through the query's own
// context and save that context (a plain ObjectContext save, so no soft delete applies; other
// changes pending on the same context are saved with them).
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace EntityFramework.Extensions
{
    public static class BatchExtensions
    {
        /// <summary>Deletes every row the query matches and returns the number deleted.</summary>
        public static int Delete<TEntity>(this IQueryable<TEntity> source) where TEntity : class
        {
            var query = ToObjectQuery(source);
            var entities = query.ToList();
            return DeleteEntities(query.Context, entities);
        }

        /// <summary>Deletes every row the query matches and returns the number deleted.</summary>
        public static async Task<int> DeleteAsync<TEntity>(this IQueryable<TEntity> source) where TEntity : class
        {
            var query = ToObjectQuery(source);
            var entities = await System.Data.Entity.QueryableExtensions.ToListAsync(query).ConfigureAwait(false);
            foreach (var entity in entities)
            {
                query.Context.DeleteObject(entity);
            }
            if (entities.Count > 0)
            {
                await query.Context.SaveChangesAsync().ConfigureAwait(false);
            }
            return entities.Count;
        }

        private static int DeleteEntities<TEntity>(ObjectContext context, System.Collections.Generic.List<TEntity> entities) where TEntity : class
        {
            foreach (var entity in entities)
            {
                context.DeleteObject(entity);
            }
            if (entities.Count > 0)
            {
                context.SaveChanges();
            }
            return entities.Count;
        }

        /// <summary>
        /// Finds the ObjectQuery behind a query of a DbContext (DbSet or DbQuery, also after Where,
        /// Take and the like) or takes the ObjectQuery itself.
        /// </summary>
        private static ObjectQuery<TEntity> ToObjectQuery<TEntity>(IQueryable<TEntity> source) where TEntity : class
        {
            if (source is ObjectQuery<TEntity> objectQuery)
            {
                return objectQuery;
            }
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var internalQuery = source.GetType().GetProperty("InternalQuery", flags)?.GetValue(source);
            var result = internalQuery?.GetType().GetProperty("ObjectQuery", flags)?.GetValue(internalQuery) as ObjectQuery<TEntity>;
            if (result == null)
            {
                throw new ArgumentException("The query is not an Entity Framework query.", nameof(source));
            }
            return result;
        }
    }
}
