using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using SYNEMEX.Database.DAO;

namespace Backend.Net48.Tests.Database
{
    /// <summary>
    /// Builds the SYNEMEXContext model through the context's own OnModelCreating, for SQL Server
    /// 2008, without a connection.
    /// </summary>
    internal class OfflineModel : SYNEMEXContext
    {
        private OfflineModel() { }

        public static DbModel Build()
        {
            var builder = new DbModelBuilder();
            using (var context = new OfflineModel())
            {
                context.OnModelCreating(builder);
            }
            return builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
        }
    }
}
