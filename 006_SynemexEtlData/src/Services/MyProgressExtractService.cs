using Dapper;
using Microsoft.Data.SqlClient;
using Synemex.Etl.Data.Contracts;

namespace Synemex.Etl.Data.Services
{
    /// <summary>
    /// Reads from a customer's MyProgress database.
    /// </summary>
    public class MyProgressExtractService : IMyProgressExtractService
    {
        /// <summary>
        /// The tenant id the MyProgress database holds in dbo.TenantIds.
        /// </summary>
        public async Task<Guid> GetMyProgressTenantId(EpadCustomer customer)
        {
            using (var connection = new SqlConnection(customer.MyProgressDatabaseConnectionString))
            {
                return await connection.ExecuteScalarAsync<Guid>("SELECT TOP 1 CAST([TenantId] AS uniqueidentifier) FROM [dbo].[TenantIds]");
            }
        }
    }
}
