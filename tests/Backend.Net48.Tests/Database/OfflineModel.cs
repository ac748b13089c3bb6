/*
 * Assembles the same DbModelBuilder the context would use, then builds it for a fixed provider and
 * manifest token instead of a live connection; Tables lists the store table names of that model.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using SYNEMEX.Database.DAO;

namespace Backend.Net48.Tests.Database
{
    /// <summary>
    /// Builds the SYNEMEXContext model as Entity Framework does (the context's OnModelCreating
    /// and the entity types of its sets) for SQL Server 2008, without a connection.
    /// </summary>
    internal class OfflineModel : SYNEMEXContext
    {
        private OfflineModel() { }

        public static DbModel Build(params Type[] entities)
        {
            var builder = new DbModelBuilder();
            using (var context = new OfflineModel())
            {
                // OnModelCreating is protected, which is why this subclass exists; the context is
                // needed only for this call and is disposed right after it.
                context.OnModelCreating(builder);
            }
            foreach (Type type in entities)
            {
                builder.RegisterEntityType(type);
            }
            MethodInfo entity = typeof(DbModelBuilder).GetMethod("Entity");
            foreach (PropertyInfo property in typeof(SYNEMEXContext).GetProperties())
            {
                Type type = property.PropertyType;
                // Only properties declared exactly as IDbSet<T> are picked up; each one adds T
                // through DbModelBuilder.Entity<T>(), called by reflection because T is known only
                // at run time.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IDbSet<>))
                {
                    entity.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(builder, null);
                }
            }
            return builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
        }

        public static HashSet<string> Tables()
        {
            return new HashSet<string>(Build().StoreModel.Container.EntitySets.Select(s => s.Table));
        }
    }
}
