/*
 * Tables sorts the table names of the store model that Build makes, so callers compare against
 * lists in alphabetical order. Build uses a fresh DbModelBuilder each time and never opens a
 * connection.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;

namespace Backend.Net48.Tests.EventManager
{
    /// <summary>
    /// Builds a context's EF6 model as the context does (its sets, then its OnModelCreating) for
    /// SQL Server 2008, with no connection.
    /// </summary>
    internal static class OfflineModel
    {
        public static DbModel Build(DbContext context)
        {
            var builder = new DbModelBuilder();
            // With no binding flags only public methods are searched, so this finds the generic
            // Entity<T> and not the internal Entity(Type) that ItemBankContextTests uses.
            MethodInfo entity = typeof(DbModelBuilder).GetMethod("Entity");
            foreach (PropertyInfo property in context.GetType().GetProperties())
            {
                System.Type type = property.PropertyType;
                // Only DbSet<T> and IDbSet<T> properties register a type. Other properties of the
                // context are ignored.
                if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(DbSet<>) || type.GetGenericTypeDefinition() == typeof(IDbSet<>)))
                {
                    entity.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(builder, null);
                }
            }

            // OnModelCreating is protected, so it is found with NonPublic on the runtime type.
            // This picks the context's own override, or DbContext's when there is none.
            context.GetType().GetMethod("OnModelCreating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(context, new object[] { builder });
            // Giving the provider and the "2008" manifest token up front means Build never has to
            // ask a server for its version.
            return builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
        }

        public static List<string> Tables(DbContext context)
        {
            return Build(context).StoreModel.Container.EntitySets.Select(set => set.Table).OrderBy(t => t).ToList();
        }
    }
}
