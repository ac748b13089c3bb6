/*
 * Reads and writes the warehouse's ETL bookkeeping with Dapper over SqlClient. It covers listing
 * and registering tenants, writing a log row per tenant run, and stamping the last run time. It
 * also empties warehouse tables in bulk and resets their identity counters. Each method opens its
 * own SqlConnection from the inherited connection string and disposes it on return, so calls share
 * no connection or state. LogTenantStarted returns the exact start time that LogTenantFinished
 * needs to find its log row. The "Simple" clear and reseed methods touch only the assignment,
 * progress tracker, evidence, mark and rubric tables, a subset of the full pair.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Dapper;
using Synemex.Etl.Data.Services.Contracts;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services;
public class DatawarehouseDataService : BaseDataService, IDatawarehouseDataService
{
    /// <summary>
    /// Passes configuration and logger to the base class, which supplies the ConnectionString and
    /// Logger members used by every method here.
    /// </summary>
    public DatawarehouseDataService(EtlConfiguration config, ILogger<DatawarehouseDataService> logger) : base(config, logger)
    {
    }

    public async Task<List<Tenant>> GetTenantsAsync()
    {
        using var connection = new SqlConnection(ConnectionString);
        // Dapper maps each column to a Tenant property by name; the cast turns MyShowcaseTenantId
        // into nvarchar text in the query, so it arrives as a string whatever its stored type. An
        // empty table gives an empty list, not null.
        return (await connection.QueryAsync<Tenant>(@"select [TenantKey]
      ,[Name]
      ,cast([MyShowcaseTenantId] as nvarchar(50)) as [MyShowcaseTenantId]
      ,[MyProgressTenantId]
      ,[TenantId]
      ,[EtlOn]
      ,[EtlLastRun] from Tenants")).ToList();
    }

    public async Task<int> UpsertTenantAsync(Guid tenantId, string tenantName)
    {
        // Inserts only when no row has this TenantId, and an existing row is left unchanged. The
        // same GUID fills all three id columns. When the WHERE NOT EXISTS filter blocks the
        // insert, SCOPE_IDENTITY() returns NULL, which Dapper reads as 0 for an int. A new tenant
        // therefore returns its new identity key, and an existing one returns 0.
        var sql = @"
                INSERT INTO Tenants
		        (
			        [Name],
			        MyShowcaseTenantId,
			        MyProgressTenantId,
			        TenantId
		        )
		        SELECT
			        @TenantName,
			        @TenantId,
			        @TenantId,
			        @TenantId
		        
		         WHERE NOT EXISTS (SELECT * FROM Tenants WHERE TenantId=@TenantId)
                
                SELECT SCOPE_IDENTITY()
";
        try
        {
            using var connection = new SqlConnection(ConnectionString);
            var scope = await connection.ExecuteScalarAsync<int>(sql, new
            {
                TenantId = tenantId,
                TenantName = tenantName
            });
            // Logged on both paths, including when the tenant already existed and nothing was
            // inserted.
            Logger.LogInformation($"Upserted {tenantId} tenant, {tenantName}");
            return scope;
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, $"Problem upserting tenant {tenantId} {tenantName}");
            throw ex;
        }
    }

    public void ReseedTables()
    {
        Logger.LogInformation("About to reseed tables in the datawarehouse");
        // Sets each listed table's identity counter back to 0 so new rows are numbered from the
        // start again. ClearData removes many of these tables with DELETE, which leaves the
        // counter where it was. TRUNCATE resets it already, so reseeding those tables only
        // restates that state. The whole list goes to the server as one batch.
        var sql = @"
                DBCC CHECKIDENT ( ApprenticeshipTrainingRecords, RESEED, 0 )
                DBCC CHECKIDENT ( Apprenticeships, RESEED, 0 )
                DBCC CHECKIDENT ( TrainingRecords, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentDetailsOrganisation, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentDetailsUser, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentOrganisation, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentUser, RESEED, 0 )
                DBCC CHECKIDENT ( ProgressTrackerWorkflowDeploymentProgress, RESEED, 0 )
                DBCC CHECKIDENT ( ProgressTrackerWorkflowDeploymentStage, RESEED, 0 )
                DBCC CHECKIDENT ( ProgressTrackerWorkflowDeploymentUser, RESEED, 0 )
                DBCC CHECKIDENT ( ProgressTrackerWorkflowDeployment, RESEED, 0 )
                DBCC CHECKIDENT ( Assignment, RESEED, 0 )
                DBCC CHECKIDENT ( Evidence, RESEED, 0 )
                DBCC CHECKIDENT ( Mark, RESEED, 0 )
                DBCC CHECKIDENT ( Rubric, RESEED, 0 )
                DBCC CHECKIDENT ( FrameworkBranch, RESEED, 0 )
                DBCC CHECKIDENT ( Framework, RESEED, 0 )
                DBCC CHECKIDENT ( GradingSchemeValue, RESEED, 0 )
                DBCC CHECKIDENT ( GradingScheme, RESEED, 0 )
                DBCC CHECKIDENT ( OrganisationUsers, RESEED, 0 )
                DBCC CHECKIDENT ( OrganisationRelationship, RESEED, 0 )
                DBCC CHECKIDENT ( UserRole, RESEED, 0 )
                DBCC CHECKIDENT ( OrganisationsGroups, RESEED, 0 )
                DBCC CHECKIDENT ( Role, RESEED, 0 )
                DBCC CHECKIDENT ( [User], RESEED, 0 )
                DBCC CHECKIDENT ( [Epad], RESEED, 0 )
                DBCC CHECKIDENT ( [EpadItem], RESEED, 0 )
                DBCC CHECKIDENT ( [EpadOrganisationGroup], RESEED, 0 )
                DBCC CHECKIDENT ( [EpadPart], RESEED, 0 )
                DBCC CHECKIDENT ( [EpadSection], RESEED, 0 )
                DBCC CHECKIDENT ( [EpadTab], RESEED, 0 )
                DBCC CHECKIDENT ( [EpadUser], RESEED, 0 )
                DBCC CHECKIDENT ( [FormResponse], RESEED, 0 )
                DBCC CHECKIDENT ( [Placement], RESEED, 0 )
                DBCC CHECKIDENT ( [PlacementArea], RESEED, 0 )
                DBCC CHECKIDENT ( [PlacementSectionUser], RESEED, 0 )
                DBCC CHECKIDENT ( [UserPlacement], RESEED, 0 )
                DBCC CHECKIDENT ( [UserPlacementArea], RESEED, 0 )

            ";
        try
        {
            using var connection = new SqlConnection(ConnectionString);
            // Dapper's commandTimeout is in seconds, so the batch may run for up to 1000 seconds
            // before the client gives up.
            connection.Execute(sql, commandTimeout: 1000);
        }
        catch (Exception ex)
        {
            // The exception is logged and not rethrown, so the caller continues, and the following
            // line still reports success.
            Logger.LogError(ex, $"Problem reseeding tables - exception {ex}");
        }
        Logger.LogInformation("Reseeded tables");
    }


    public void ClearData()
    {
        Logger.LogInformation("About to delete existing data from the datawarehouse");
        // The order matters because TRUNCATE is refused on a table that a foreign key references,
        // while DELETE is allowed once the referencing rows are gone. Child tables such as
        // ProgressTrackerWorkflowDeploymentProgress are emptied before their parents, for example
        // Assignment. Referenced tables such as Assignment, Mark, Epad and User use DELETE. Raw
        // staging tables and leaf tables use TRUNCATE, which is faster and resets identity.
        var sql = @"
                TRUNCATE TABLE RolesRaw
                TRUNCATE TABLE UserRolesRaw
                TRUNCATE TABLE UserPlacementsRaw
                TRUNCATE TABLE PlacementsRaw
                TRUNCATE TABLE OrganisationsGroupsRaw
                TRUNCATE TABLE dbo.[ApprenticeshipTrainingRecords]
                TRUNCATE TABLE dbo.[ApprenticeshipTrainingRecordsRaw]
                DELETE FROM dbo.[Apprenticeships]
                TRUNCATE TABLE dbo.[ApprenticeshipsRaw]
                TRUNCATE TABLE dbo.[TrainingRecords]
                TRUNCATE TABLE dbo.[TrainingRecordsRaw]
                TRUNCATE TABLE dbo.[AssignmentDetailsOrganisation]
                TRUNCATE TABLE dbo.[AssignmentDetailsUser]
                TRUNCATE TABLE dbo.[AssignmentOrganisation]
                TRUNCATE TABLE dbo.[AssignmentSampleFrameworkBranches]
                TRUNCATE TABLE dbo.[AssignmentSampleAccessors]
                TRUNCATE TABLE dbo.[AssignmentSampleAssessors]
                TRUNCATE TABLE dbo.[AssignmentSampleAssignees]
                TRUNCATE TABLE dbo.[AssignmentSampleContributors]
                TRUNCATE TABLE dbo.[AssignmentUser]
                DELETE FROM dbo.[AssignmentSampleDetails]
                DELETE FROM dbo.[ProgressTrackerWorkflowDeploymentProgress]
                DELETE FROM dbo.[ProgressTrackerWorkflowDeploymentStage]
                DELETE FROM dbo.[ProgressTrackerWorkflowDeploymentUser]
                DELETE FROM dbo.[ProgressTrackerWorkflowDeployment]
                DELETE FROM dbo.[Assignment]
                TRUNCATE TABLE dbo.[Evidence]
                TRUNCATE TABLE dbo.[EvidenceRaw]
                DELETE FROM dbo.[Mark]
                TRUNCATE TABLE dbo.[MarkRaw]
                DELETE FROM dbo.[Rubric]
                TRUNCATE TABLE dbo.[RubricRaw]
                DELETE FROM dbo.[FrameworkBranch]
                DELETE FROM dbo.[Framework]
                DELETE FROM dbo.[GradingSchemeValue]
                DELETE FROM dbo.[GradingScheme]
                TRUNCATE TABLE [dbo].[FormChoicesForReporting]
                TRUNCATE table FormScoreRaw
                TRUNCATE table dbo.FormResponseRaw
                TRUNCATE TABLE [dbo].[FormResponseChoiceReference]
                DELETE FROM dbo.FormResponse
                DELETE FROM dbo.EpadUser
                DELETE FROM dbo.EpadItem
                DELETE FROM dbo.EpadOrganisationGroup
                DELETE FROM dbo.EpadTab
                DELETE FROM dbo.EpadSection
                DELETE FROM dbo.EpadPart
                DELETE FROM dbo.Epad
                TRUNCATE TABLE dbo.[OrganisationUsers]
                TRUNCATE TABLE dbo.[PlacementSectionUser]
                TRUNCATE TABLE dbo.[OrganisationUsersRaw]
                DELETE FROM dbo.[OrganisationRelationship]
                DELETE FROM dbo.[UserRole]    
                TRUNCATE TABLE dbo.[UserPlacement]
                TRUNCATE TABLE dbo.[UserPlacementArea]
                DELETE FROM dbo.[Role]
                DELETE FROM dbo.[User]
                DELETE FROM dbo.[PlacementArea]
                DELETE FROM dbo.[Placement]
                DELETE FROM dbo.[OrganisationsGroups]
            ";
        try
        {
            using var connection = new SqlConnection(ConnectionString);
            // The batch runs without an explicit transaction, so statements that finished before a
            // failure stay applied.
            connection.Execute(sql, commandTimeout: 1000);
        }
        catch (Exception)
        {
            // try again in case its dependencies issue
            try
            {
                // The second attempt sends the whole batch again on a new connection. Tables
                // already emptied are emptied again harmlessly, and the rows left over from the
                // first pass may no longer block the statements that failed.
                using var connection = new SqlConnection(ConnectionString);
                connection.Execute(sql, commandTimeout: 1000);
            }
            catch (Exception ex)
            {
                Logger.LogError(message: $"Problem deleting data from the datawarehouse - exception {ex}");
                // Unlike the reseed methods, a second failure is logged and then rethrown with its
                // original stack, so the caller sees the clear did not complete.
                throw;
            }

        }
        Logger.LogInformation("Deleted existing data from the datawarehouse");
    }

    public void ClearDataSimple()
    {
        Logger.LogInformation("About to delete existing data from the datawarehouse");
        // Clears only the assignment, progress tracker, evidence, mark and rubric tables, in the
        // same child-before-parent order as ClearData. Tenants, users, frameworks, placements and
        // epad tables keep their rows.
        var sql = @"                  
                TRUNCATE TABLE dbo.[AssignmentDetailsOrganisation]
                TRUNCATE TABLE dbo.[AssignmentDetailsUser]
                TRUNCATE TABLE dbo.[AssignmentOrganisation]
                TRUNCATE TABLE dbo.[AssignmentSampleFrameworkBranches]
                TRUNCATE TABLE dbo.[AssignmentSampleAccessors]
                TRUNCATE TABLE dbo.[AssignmentSampleAssessors]
                TRUNCATE TABLE dbo.[AssignmentSampleAssignees]
                TRUNCATE TABLE dbo.[AssignmentSampleContributors]
                TRUNCATE TABLE dbo.[AssignmentUser]
                DELETE FROM dbo.[AssignmentSampleDetails]
                DELETE FROM dbo.[ProgressTrackerWorkflowDeploymentProgress]
                DELETE FROM dbo.[ProgressTrackerWorkflowDeploymentStage]
                DELETE FROM dbo.[ProgressTrackerWorkflowDeploymentUser]
                DELETE FROM dbo.[ProgressTrackerWorkflowDeployment]
                DELETE FROM dbo.[Assignment]
                TRUNCATE TABLE dbo.[Evidence]
                TRUNCATE TABLE dbo.[EvidenceRaw]
                DELETE FROM dbo.[Mark]
                TRUNCATE TABLE dbo.[MarkRaw]
                DELETE FROM dbo.[Rubric]
                TRUNCATE TABLE dbo.[RubricRaw]              
                     
            ";
        try
        {
            using var connection = new SqlConnection(ConnectionString);
            // Same 1000-second timeout and single retry as ClearData.
            connection.Execute(sql, commandTimeout: 1000);
        }
        catch (Exception)
        {
            // try again in case its dependencies issue
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                connection.Execute(sql, commandTimeout: 1000);
            }
            catch (Exception ex)
            {
                Logger.LogError(message: $"Problem deleting data from the datawarehouse - exception {ex}");
                // A failure on the retry propagates to the caller after being logged.
                throw;
            }

        }
        Logger.LogInformation("Deleted existing data from the datawarehouse");
    }

    public void ReseedTablesSimple()
    {
        Logger.LogInformation("About to reseed tables in the datawarehouse");
        // Resets identity counters for the same tables that ClearDataSimple empties, plus
        // AssignmentSampleDetails and AssignmentSampleFrameworkBranches, which ReseedTables does
        // not list.
        var sql = @"                
                DBCC CHECKIDENT ( AssignmentDetailsOrganisation, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentDetailsUser, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentOrganisation, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentSampleFrameworkBranches, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentSampleAccessors, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentSampleAssessors, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentSampleAssignees, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentSampleContributors, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentSampleDetails, RESEED, 0 )
                DBCC CHECKIDENT ( AssignmentUser, RESEED, 0 )
                DBCC CHECKIDENT ( ProgressTrackerWorkflowDeploymentProgress, RESEED, 0 )
                DBCC CHECKIDENT ( ProgressTrackerWorkflowDeploymentStage, RESEED, 0 )
                DBCC CHECKIDENT ( ProgressTrackerWorkflowDeploymentUser, RESEED, 0 )
                DBCC CHECKIDENT ( ProgressTrackerWorkflowDeployment, RESEED, 0 )
                DBCC CHECKIDENT ( Assignment, RESEED, 0 )
                DBCC CHECKIDENT ( Evidence, RESEED, 0 )
                DBCC CHECKIDENT ( Mark, RESEED, 0 )
                DBCC CHECKIDENT ( Rubric, RESEED, 0 )                               
            ";
        try
        {
            using var connection = new SqlConnection(ConnectionString);
            connection.Execute(sql, commandTimeout: 1000);
        }
        catch (Exception ex)
        {
            // As in ReseedTables, the error is only logged, and "Reseeded tables" is written
            // afterwards anyway.
            Logger.LogError(ex, $"Problem reseeding tables - exception {ex}");
        }
        Logger.LogInformation("Reseeded tables");
    }


    public async Task<DateTimeOffset> LogTenantStarted(Guid tenantId)
    {
        // The time is taken before the insert and returned as is. LogTenantFinished matches the
        // log row on this exact value, so callers must keep it and pass it back unchanged.
        var startDate = DateTimeOffset.UtcNow;
        try
        {
            using var connection = new SqlConnection(ConnectionString);
            await connection.ExecuteAsync(@"
                INSERT INTO [dbo].[EtlLog]
                ([TenantId],[RunStart])
                VALUES
                (@TenantId,@RunStart)
", new { TenantId = tenantId, RunStart = startDate });
            // Reached only after the insert succeeds. On failure the exception propagates, and no
            // start time exists to finish with.
            return startDate;
        }
        catch (Exception ex)
        {
            Logger.LogError( ex,$"Problem logging start for tenant {tenantId}");
            throw;
        }
    }

    public async Task LogTenantFinished(Guid tenantId, DateTimeOffset startTime, bool successful)
    {

        // The end time is taken from this process's clock in UTC, the same clock as the start
        // time, so the difference gives the run's duration.
        var runEnd = DateTimeOffset.UtcNow;
        try
        {
            using var connection = new SqlConnection(ConnectionString);
            // Finds the run by TenantId and RunStart together, so one tenant can have many log
            // rows. A startTime that does not match a stored RunStart updates nothing and raises
            // no error. SecondsTaken is the elapsed time in seconds: a start of 10:00:00 and an
            // end of 10:02:30 give 150.
            await connection.ExecuteAsync(@"
UPDATE [dbo].[EtlLog]
   SET [RunEnd] = @RunEnd
      ,[Successful] = @Successful
      ,[SecondsTaken] = @SecondsTaken
 WHERE TenantId = @TenantId and RunStart = @RunStart
", new { TenantId = tenantId, RunStart = startTime, Successful = successful, RunEnd = runEnd, SecondsTaken = runEnd.Subtract(startTime).TotalSeconds });

            // Only successful runs change the tenant's average, so failed or cut-short runs do not
            // distort it.
            if (successful)
            {
                // Recomputes the average over every successful run with a recorded duration,
                // including the one just written. Runs taking 100, 150 and 200 seconds give 150.
                // Dapper reopens the same connection for this second statement.
                await connection.ExecuteAsync(@"
UPDATE [dbo].[Tenants]
SET EtlAverageTimeTaken = (SELECT AVG([SecondsTaken])
  FROM [dbo].[EtlLog]
  WHERE TenantId = @TenantId and Successful = 1 and SecondsTaken is not null)
WHERE TenantId = @TenantId
", new { TenantId = tenantId});
            }
        }
        catch (Exception ex)
        {
            // Any failure from either update is logged and rethrown, so a failed average update
            // also surfaces to the caller.
            Logger.LogError(ex, $"Problem logging end for tenant {tenantId}");
            throw;
        }
    }

    public async Task UpdateLastRun(Guid tenantId, DateTimeOffset lastRun)
    {
        try
        {
            using var connection = new SqlConnection(ConnectionString);
            // EtlLastRun takes the caller's value, while EtlRecordUpdated takes the database
            // server's UTC clock. The two can therefore differ even when written together. A
            // TenantId with no row updates nothing.
            await connection.ExecuteAsync(@"
                UPDATE Tenants
                SET EtlLastRun = @LastRun, EtlRecordUpdated = GETUTCDATE()
                Where TenantId = @TenantId", new
            {
                TenantId = tenantId,
                LastRun = lastRun
            });
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, $"Problem updating lastrun for tenant {tenantId}");
            // The error is logged and then thrown on to the caller.
            throw ex;
        }
    }

}
