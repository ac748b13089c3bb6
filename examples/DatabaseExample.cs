using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using System.Reflection;
using SYNEMEX.Database.DAO;

namespace SYNEMEX.Examples
{
    /// <summary>
    /// Builds the EF6 model of SYNEMEXContext (the main database) for SQL Server 2008, without a
    /// connection, and writes each table it maps with its columns to a file: Database OUT.txt.
    /// </summary>
    public static class DatabaseExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Database OUT.txt");
                return 2;
            }

            DbModel model;
            using (var context = new SYNEMEXContext())
            {
                model = Build(context);
            }
            var sets = model.StoreModel.Container.EntitySets.OrderBy(s => s.Table, StringComparer.Ordinal).ToList();
            using (var writer = new StreamWriter(args[0]))
            {
                foreach (var set in sets)
                {
                    writer.WriteLine("{0}.{1} ({2})", set.Schema, set.Table, string.Join(", ", set.ElementType.Properties.Select(p => p.Name + " " + p.TypeName)));
                }
            }
            Console.WriteLine("SYNEMEXContext: {0} tables", sets.Count);
            return 0;
        }

        /// <summary>
        /// The context's model as Entity Framework builds it: the context's OnModelCreating, and
        /// the entity type of each of its sets.
        /// </summary>
        private static DbModel Build(DbContext context)
        {
            var builder = new DbModelBuilder();
            context.GetType().GetMethod("OnModelCreating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(context, new object[] { builder });
            MethodInfo entity = typeof(DbModelBuilder).GetMethod("Entity");
            foreach (PropertyInfo property in context.GetType().GetProperties())
            {
                Type type = property.PropertyType;
                if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(DbSet<>) || type.GetGenericTypeDefinition() == typeof(IDbSet<>)))
                {
                    entity.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(builder, null);
                }
            }
            return builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
        }
    }
}
