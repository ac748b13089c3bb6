/*
 * Lists each DAO context's store tables and columns from an Entity Framework 6 model built by
 * reflection, with no database connection. Run creates the six contexts, has Build produce each
 * one's model, and writes the context's full type name followed by one indented line per table. It
 * also prints a table count per context to the console. Build runs the context's own protected
 * OnModelCreating on a new DbModelBuilder, then registers the entity type of each DbSet or IDbSet
 * property.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using System.Reflection;
using SYNEMEX.JALNEBEX.CompetencyAssessment.Dao;
using SYNEMEX.JALNEBEX.EventManager.Dao;
using SYNEMEX.JALNEBEX.EvidenceManager.Dao;
using SYNEMEX.JALNEBEX.ItemBank.Dao;
using SYNEMEX.JALNEBEX.MobileServices.Dao;
using SYNEMEX.JALNEBEX.Versioning.Dao;

namespace SYNEMEX.Examples
{
    /// <summary>
    /// Builds the EF6 model of each JALNEBEX DAO context for SQL Server 2008, without a
    /// connection, and writes each context's tables and columns to a file: DaoContexts OUT.txt.
    /// </summary>
    public static class DaoContextsExample
    {
        public static int Run(string[] args)
        {
            // Needs at least the output path; any further arguments are ignored.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DaoContexts OUT.txt");
                return 2;
            }

            DbContext[] contexts =
            {
                new EventManagerContext(), new MobileServicesContext(), new CompetencyAssessmentContext(),
                new EvidenceManagerContext(), new VersioningContext(), new ItemBankContext()
            };
            using (var writer = new StreamWriter(args[0]))
            {
                foreach (DbContext context in contexts)
                {
                    DbModel model = Build(context);
                    writer.WriteLine(context.GetType().FullName);
                    // The tables are sorted by table name only, with the default culture-aware
                    // comparison, so equal names in different schemas keep the model's order.
                    foreach (var set in model.StoreModel.Container.EntitySets.OrderBy(s => s.Table))
                    {
                        // Each line is two spaces, schema.table, then every column as its name and
                        // type, joined by commas.
                        writer.WriteLine("  {0}.{1} ({2})", set.Schema, set.Table, string.Join(", ", set.ElementType.Properties.Select(p => p.Name + " " + p.TypeName)));
                    }
                    Console.WriteLine("{0}: {1} tables", context.GetType().Name, model.StoreModel.Container.EntitySets.Count());
                }
            }
            return 0;
        }

        /// <summary>
        /// The context's model as it builds it: its OnModelCreating, then its sets.
        /// </summary>
        private static DbModel Build(DbContext context)
        {
            var builder = new DbModelBuilder();
            MethodInfo entity = typeof(DbModelBuilder).GetMethod("Entity");
            // OnModelCreating is protected, so it is found with NonPublic. It runs before the sets
            // are added, so the context's fluent configuration is applied to the same builder.
            context.GetType().GetMethod("OnModelCreating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(context, new object[] { builder });
            foreach (PropertyInfo property in context.GetType().GetProperties())
            {
                Type type = property.PropertyType;
                // Only properties whose type is a generic DbSet<T> or IDbSet<T> are registered;
                // the entity type is the single generic argument.
                if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(DbSet<>) || type.GetGenericTypeDefinition() == typeof(IDbSet<>)))
                {
                    entity.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(builder, null);
                }
            }
            // Building with a provider name and the manifest token "2008" selects the SQL Server
            // 2008 store types without opening a connection.
            return builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
        }
    }
}
