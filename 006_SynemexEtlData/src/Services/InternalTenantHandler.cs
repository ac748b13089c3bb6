/*
 * Assembles the tenants the ETL works on, keyed by tenant GUID, from three sources in a fixed
 * order. First come tenants already recorded in the data warehouse, then tenants of daily-load
 * ePad customers resolved through the MyProgress extract service, then rows of the warehouse's
 * myusers.Tenants table. Tenants found only in the later sources are upserted into the warehouse
 * before being added. When setup is requested, each daily-load customer also gets a schema,
 * credential, external data source and eight external tables rebuilt in the warehouse, pointing at
 * the customer's MyProgress database. The public methods return either the whole sorted list or a
 * single tenant.
 */
using Microsoft.Data.SqlClient;
using Dapper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Synemex.Etl.Core;
using System.Linq;
using Synemex.Etl.Data.Models;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Services.Contracts;

namespace Synemex.Etl.Data.Services
{
    public class InternalTenantHandler : IInternalTenantHandler
    {
        /// <summary>
        /// Supplies the warehouse connection string and the ePad customer list read on every tenant
        /// build.
        /// </summary>
        protected readonly DataloaderConfig Config;
        protected readonly IMyProgressExtractService _myProgressService;
        protected readonly IDatawarehouseDataService _datawarehouseDataService;

        public InternalTenantHandler(DataloaderConfig config, IMyProgressExtractService myProgressService, IDatawarehouseDataService datawarehouseDataService)
        {
            Config = config;
            _myProgressService = myProgressService;
            _datawarehouseDataService = datawarehouseDataService;
        }

        /// <summary>
        /// Builds a fresh map on every call, with nothing cached between calls. Exceptions from any
        /// source or from the setup script are not caught here and reach the caller.
        /// </summary>
        private async Task<Dictionary<Guid, InternalTenant>> GetTenants(bool setup)
        {

            var configTenants = await _datawarehouseDataService.GetTenantsAsync();

            // Keying by tenant GUID keeps each tenant once even when several sources list it.
            var tenants = new Dictionary<Guid, InternalTenant>();

            foreach (var t in configTenants)
            {
                // When the warehouse returns the same TenantId more than once, the first row wins
                // and later ones are skipped.
                if (!tenants.TryGetValue(t.TenantId, out var tenant))
                {
                    // The first argument is the tenant's key as held in the warehouse, the same
                    // kind of value UpsertTenantAsync returns below. The second is its GUID.
                    // LastRun carries the warehouse's last ETL run time.
                    var internalTenant = new InternalTenant(t.TenantKey
                                , t.TenantId
                                , t.Name
                                , null)
                                {
                                    LastRun = t.EtlLastRun
                                };

                    tenants.Add(t.TenantId, internalTenant);
                }


            }

            foreach (var customer in Config.EpadCustomerConfig.EpadCustomers)
            {
                // Customers not flagged for daily load are skipped entirely. They add no tenant,
                // no data source name and no setup script.
                if (customer.IsDailyLoad)
                {
                    var myProgressTenantId = await _myProgressService.GetMyProgressTenantId(customer);

                    // A tenant new to this map is written to the warehouse first so its warehouse
                    // key is known. Its LastRun stays unset.
                    if (!tenants.TryGetValue(myProgressTenantId, out var tenant))
                    {
                        // save the tenant to the warehouse, get the id
                        var tenantId = await _datawarehouseDataService.UpsertTenantAsync(myProgressTenantId, customer.Name);
                        tenant = new InternalTenant(tenantId
                                                    , myProgressTenantId
                                                    , customer.Name
                                                    , null);

                        tenants.Add(myProgressTenantId, tenant);
                    }

                    // Several customers may resolve to one tenant. The container name of the last
                    // such customer wins, while each one adds its own data source name below.
                    tenant.ContainerName = customer.CosmosDBContainerName;

                    var builder = new SqlConnectionStringBuilder(customer.MyProgressDatabaseConnectionString);

                    // The name joins the tenant GUID and the database name with a hyphen. For
                    // example, GUID G and database Progress give "G-Progress". The setup script
                    // uses this same name for the schema, credential and data source.
                    tenant.MyProgressExternalDataSources.Add($"{myProgressTenantId}-{builder.InitialCatalog}");

                    // Without setup the tenant is still listed with its data source name, but no
                    // warehouse objects are touched.
                    if (setup)
                    {
                        // Single quotes are doubled so each value fits inside a T-SQL string
                        // literal. For example, a'b becomes a''b.
                        var escapedUserId = builder.UserID.Replace("'", "''");
                        var escapedPassword = builder.Password.Replace("'", "''");
                        var escapedDataSource = builder.DataSource.Replace("'", "''");
                        var escapedCatalog = builder.InitialCatalog.Replace("'", "''");

                        // CREATE SCHEMA goes through EXEC because it must be the only statement in
                        // its batch. External tables are dropped first, then the data source, then
                        // the credential, because each depends on the next. They are recreated in
                        // reverse order, so rerunning setup always leaves a freshly built set.
                        // Each external table maps to a dbo.dw_ object in the customer's database.
                        var sql = $@"
IF NOT EXISTS ( SELECT  *
                FROM    sys.schemas
                WHERE   name = N'{myProgressTenantId}-{builder.InitialCatalog}' )
EXEC('CREATE SCHEMA [{myProgressTenantId}-{builder.InitialCatalog}]'); 

IF EXISTS ( SELECT * FROM sys.external_tables WHERE object_id = OBJECT_ID('[{myProgressTenantId}-{builder.InitialCatalog}].[Users]') )
    DROP EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Users]

IF EXISTS ( SELECT * FROM sys.external_tables WHERE object_id = OBJECT_ID('[{myProgressTenantId}-{builder.InitialCatalog}].[Orgs]') )
    DROP EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Orgs]

IF EXISTS ( SELECT * FROM sys.external_tables WHERE object_id = OBJECT_ID('[{myProgressTenantId}-{builder.InitialCatalog}].[Placements]') )
    DROP EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Placements]

IF EXISTS ( SELECT * FROM sys.external_tables WHERE object_id = OBJECT_ID('[{myProgressTenantId}-{builder.InitialCatalog}].[UserPlacements]') )
    DROP EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[UserPlacements]

IF EXISTS ( SELECT * FROM sys.external_tables WHERE object_id = OBJECT_ID('[{myProgressTenantId}-{builder.InitialCatalog}].[UserOrgs]') )
    DROP EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[UserOrgs]

IF EXISTS ( SELECT * FROM sys.external_tables WHERE object_id = OBJECT_ID('[{myProgressTenantId}-{builder.InitialCatalog}].[Roles]') )
    DROP EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Roles]

IF EXISTS ( SELECT * FROM sys.external_tables WHERE object_id = OBJECT_ID('[{myProgressTenantId}-{builder.InitialCatalog}].[UserRoles]') )
    DROP EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[UserRoles]

IF EXISTS ( SELECT * FROM sys.external_tables WHERE object_id = OBJECT_ID('[{myProgressTenantId}-{builder.InitialCatalog}].[Responses]') )
    DROP EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Responses]

if exists (select * from sys.external_data_sources where name = '{myProgressTenantId}-{builder.InitialCatalog}')
DROP EXTERNAL DATA SOURCE [{myProgressTenantId}-{builder.InitialCatalog}]

if exists (select * from sys.database_scoped_credentials where name = '{myProgressTenantId}-{builder.InitialCatalog}')
DROP DATABASE SCOPED CREDENTIAL [{myProgressTenantId}-{builder.InitialCatalog}]

CREATE DATABASE SCOPED CREDENTIAL [{myProgressTenantId}-{builder.InitialCatalog}]
WITH IDENTITY = '{escapedUserId}',  
SECRET = '{escapedPassword}';

CREATE EXTERNAL DATA SOURCE [{myProgressTenantId}-{builder.InitialCatalog}]
	WITH
	(
	  TYPE=RDBMS,
	  LOCATION='{escapedDataSource}',
	  DATABASE_NAME='{escapedCatalog}',
	  CREDENTIAL= [{myProgressTenantId}-{builder.InitialCatalog}]
	);

CREATE EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Users](
	[Id] [nvarchar](50) NOT NULL,
    [TenantId] [uniqueidentifier] NOT NULL,
	[FirstName] [nvarchar](100) NULL,
	[LastName] [nvarchar](100) NULL,
	[AvatarUrl] [nvarchar](max) NULL,
	[CreatedOn] [datetime] NOT NULL,	
	[UserId1] [nvarchar](256) NULL,
	[UserId2] [nvarchar](256) NULL,
	[UserId3] [nvarchar](256) NULL,	
	[CourseCode] [nvarchar](256) NULL,
	[CourseSid] [nvarchar](256) NULL,
	[Sid] [nvarchar](256) NULL,	
	[Username] [nvarchar](256) NULL,
	[PrimaryEmail] [nvarchar](256) NULL,
	[Status] [varchar](50) NULL
)
WITH
(
	DATA_SOURCE = [{myProgressTenantId}-{builder.InitialCatalog}],
	SCHEMA_NAME = 'dbo',  
	OBJECT_NAME = 'dw_User'
);

CREATE EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Orgs](
	[Id] [nvarchar](50) NOT NULL,
    [TenantId] [uniqueidentifier] NOT NULL,
    [Name] [nvarchar](max) NULL,
    [CreatedOn] datetime NOT NULL,
    [ParentId] [nvarchar](50) NULL,
	[IsGroup] bit not null,
	[CreatedBy] [nvarchar](50) NOT NULL
)
WITH
(
	DATA_SOURCE = [{myProgressTenantId}-{builder.InitialCatalog}],
	SCHEMA_NAME = 'dbo',  
	OBJECT_NAME = 'dw_Orgs'
);

CREATE EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Placements](
	[Id] [nvarchar](50) NOT NULL,
    [TenantId] [uniqueidentifier] NOT NULL,
    [Name] [nvarchar](max) NULL,
    [ParentOrgId] [nvarchar](50) NULL,    
    [Hours] [nvarchar](50) NULL,
    [PlacementArea] [nvarchar](max) NULL,
    [PlacementAreaId] [nvarchar](max) NULL,
    [PlacementProvider] [nvarchar](max) NULL,
    [CreatedOn] datetime NOT NULL,
	[IsSoftDelete] bit not null
)
WITH
(
	DATA_SOURCE = [{myProgressTenantId}-{builder.InitialCatalog}],
	SCHEMA_NAME = 'dbo',  
	OBJECT_NAME = 'dw_Placements'
);

CREATE EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[UserPlacements](
	[PlacementId] [nvarchar](50) NOT NULL,
    [UserId] [nvarchar](50) NOT NULL,
    [TenantId] [uniqueidentifier] NOT NULL
)
WITH
(
	DATA_SOURCE = [{myProgressTenantId}-{builder.InitialCatalog}],
	SCHEMA_NAME = 'dbo',  
	OBJECT_NAME = 'dw_UserPlacements'
);

CREATE EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[UserOrgs](
	[OrganisationId] [nvarchar](50) NOT NULL,
    [UserId] [nvarchar](50) NOT NULL,
    [TenantId] [uniqueidentifier] NOT NULL,
	[IsAdmin] bit not null
)
WITH
(
	DATA_SOURCE = [{myProgressTenantId}-{builder.InitialCatalog}],
	SCHEMA_NAME = 'dbo',  
	OBJECT_NAME = 'dw_UserOrgs'
);

CREATE EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Roles](
	[Id] [nvarchar](50) NOT NULL,
    [Name] [nvarchar](256) NOT NULL,
    [TenantId] [uniqueidentifier] NOT NULL
)
WITH
(
	DATA_SOURCE = [{myProgressTenantId}-{builder.InitialCatalog}],
	SCHEMA_NAME = 'dbo',  
	OBJECT_NAME = 'dw_Roles'
);

CREATE EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[UserRoles](
    [RoleId] [nvarchar](50) NOT NULL,
    [UserId] [nvarchar](50) NOT NULL,
    [TenantId] [uniqueidentifier] NOT NULL,
    [CreatedOn] datetime not null,
	[OrganisationId] [varchar](50) NOT NULL
)
WITH
(
	DATA_SOURCE = [{myProgressTenantId}-{builder.InitialCatalog}],
	SCHEMA_NAME = 'dbo',  
	OBJECT_NAME = 'dw_UserRoles'
);

CREATE EXTERNAL TABLE [{myProgressTenantId}-{builder.InitialCatalog}].[Responses](
    [Id] [uniqueidentifier] NOT NULL,    
    [TenantId] [uniqueidentifier] NOT NULL,
    [ActualScore]           FLOAT (53)       NULL,
    [TotalScore]            FLOAT (53)       NULL,
    [autoCreateDate] datetime NOT NULL,
	[allocatedAssessmentId] int NOT NULL
)
WITH
(
	DATA_SOURCE = [{myProgressTenantId}-{builder.InitialCatalog}],
	SCHEMA_NAME = 'dbo',  
	OBJECT_NAME = 'dw_Responses'
);
";


                        // create the cross database queries for this customer
                        using (var connection = new SqlConnection(Config.DatawarehouseConnString))
                        {
                            // The whole script runs as one batch on a new warehouse connection
                            // with no explicit transaction, so statements before a failing one
                            // stay applied.
                            await connection.ExecuteAsync(sql);
                        }
                    }
                }
            }

            // This pass runs after the customer loop, so a tenant already added from an earlier
            // source is only flagged here, not replaced.
            using (var connection = new SqlConnection(Config.DatawarehouseConnString))
            {
                var myUsersTenants = await connection.QueryAsync<MyUsersTenant>(MyUsersTenantSql);
                foreach (var result in myUsersTenants)
                {
                    // A tenant missing from the map is upserted as in the customer loop, using the
                    // name from myusers.Tenants.
                    if (!tenants.TryGetValue(result.TenantId, out var tenant))
                    {
                        // save the tenant to the warehouse, get the id
                        var tenantId = await _datawarehouseDataService.UpsertTenantAsync(result.TenantId, result.Name);
                        tenant = new InternalTenant(tenantId
                                                    , result.TenantId
                                                    , result.Name
                                                    , null);

                        tenants.Add(result.TenantId, tenant);
                    }

                    // Every tenant listed in myusers.Tenants is flagged, whichever source first
                    // added it.
                    tenant.HasMyShowcase = true;
                }
            }

            return tenants;
        }

        /// <summary>
        /// Returns every tenant ordered by GUID. Setup defaults to true, so a caller that only
        /// wants the list must pass false to avoid rebuilding the external objects.
        /// </summary>
        public async Task<List<InternalTenant>> HandleTenantsAsync(bool setup = true)
        {
            // if the tenant is not in the data warehouse. add it
            var tenants = await GetTenants(setup);
            // Ordering by GUID gives the same order across calls for the same set of tenants.
            return tenants.Values.OrderBy(a => a.TenantId).ToList();
        }

        /// <summary>
        /// Builds the whole map with setup on, so every daily-load customer's external objects are
        /// rebuilt even when only one tenant is asked for. Returns null when the GUID is not in the
        /// map.
        /// </summary>
        public async Task<InternalTenant> HandleTenantAsync(Guid tenantId)
        {
            // if the tenant is not in the data warehouse. add it
            var tenants = await GetTenants(true);

            if (tenants.TryGetValue(tenantId, out var tenant))
            {
                return tenant;
            }

            return null;
        }

        /// <summary>
        /// Runs on the warehouse connection. Dapper maps the TenantId and Name columns onto
        /// MyUsersTenant by column name.
        /// </summary>
        private static string MyUsersTenantSql = @"
SELECT [TenantId], [Name]
  FROM [myusers].[Tenants] 
";
    }
}
