/*
 * Reads and writes placement, timesheet, nominated-assessor, mentor-link and group-membership data
 * in SQL Server through Dapper, opening a new SqlConnection per call from the connection string
 * provider. Proficiency and dashboard response data come instead from a separate reporting
 * database, where a tenant id is first stored in the session context on the same open connection.
 * Timesheet writes are followed by RaiseEvent or RaiseDeleteEvent, which look up placement and
 * activity details, serialise a UserTimeSheet payload with the shared JSON options and pass it to
 * the change raiser; no transaction spans the write and the event, so an event failure surfaces
 * after the row has changed. Proficiency results and per-user dashboard rows are kept in the
 * in-memory cache for Config.CacheMinutes under tenant-scoped keys. Most methods log a failure
 * with context and rethrow it unchanged.
 */
using System.Collections.Concurrent;
using System.Data;
using System.Text.Json;
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Events.Core.Timesheets;
using Synemex.Events.Raise.Contracts;
using Synemex.Forms.Configuration;
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.Models;
using Synemex.Forms.Epad.MyProgress.Models;
using Synemex.Forms.Domain.Models;
using Synemex.Security.Core;
using Group = Synemex.Forms.Epad.Models.Group;
using SYNEMEX.Cache.Core.Contracts;
using System.Linq;
using System.Threading.Tasks;
using SYNEMEX.Cache.Core.Models;

namespace Synemex.Forms.Epad.MyProgress
{
    /// <summary>
    /// Config, Logger, MyProgressConnectionStringProvider and ToDatatable are inherited rather than
    /// declared here. The fields below are assigned once in the constructor and only read
    /// afterwards, so calls share no mutable state apart from the cache service.
    /// </summary>
    public class MyProgressPlacementRepository : MyProgressRepositoryBase, IMyProgressPlacementRepository
    {
        private readonly IRaiseChange<TimeSheetSubmittedEvent> _timesheetChangeRaiser;
        private readonly ICacheService _cacheService;
        private readonly CurrentAppContext _currentAppContext;
        private readonly IRequestContext _requestContext;
        private readonly ReportingConfig _reportingConfig;
        /// <summary>
        /// Shared by both event builders for writing and by GetPlacementsInternalAsync for reading
        /// the FrameworkMappings and AdditionalContent JSON columns. Camel-case naming with
        /// case-insensitive reading accepts stored JSON in either casing, trailing commas are
        /// tolerated, and null properties are left out of event payloads.
        /// </summary>
        private readonly JsonSerializerOptions _jsonSerializerOptions = new()
        {
            WriteIndented = true,
            DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
            PropertyNameCaseInsensitive = true,
            AllowTrailingCommas = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase
        };

        /// <summary>
        /// Config, logger and connection string provider go to the base class; the rest are kept
        /// for events, caching, tenant lookup and the reporting connection.
        /// </summary>
        public MyProgressPlacementRepository(
            MyProgressConfig config,
            ILogger<MyProgressPlacementRepository> logger,
            IMyProgressConnectionStringProvider myProgressConnectionStringProvider,
            ICacheService cacheService,
            IRaiseChange<TimeSheetSubmittedEvent> timesheetChangeRaiser, 
            CurrentAppContext currentAppContext, 
            IRequestContext requestContext,
            ReportingConfig reportingConfig) : base(config, logger, myProgressConnectionStringProvider)
        {
            _cacheService = cacheService;
            _timesheetChangeRaiser = timesheetChangeRaiser;
            _currentAppContext = currentAppContext;
            _requestContext = requestContext;
            _reportingConfig = reportingConfig;
        }
        
        /// <summary>
        /// Yields null when the user has no qualifying allocation; see
        /// GetCurrentPlacementInternalAsync for how one row is chosen.
        /// </summary>
        public async Task<SimplePlacement> GetCurrentPlacementAsync(string userId)
        {
            return await GetCurrentPlacementInternalAsync(userId);
        }
        
        public async Task<List<Placement>> GetPlacementsAsync(string userId)
        {
            // Guid.Parse throws FormatException for a malformed userId before any database work,
            // and that exception is not logged by this repository.
            return await GetPlacementsInternalAsync(new { UserId = Guid.Parse(userId) });
        }

        public async Task<List<Placement>> GetPlacementsAsync(string userId, IEnumerable<string> references)
        {
            // Passing true appends an "AND org.Reference IN @References" clause; Dapper expands
            // the enumerable into one SQL parameter per reference.
            return await GetPlacementsInternalAsync(new { UserId = Guid.Parse(userId), References = references }, true);
        }
        
        public async Task<List<SimplePlacement>> GetPlacementDatesAsync(List<string> references, List<string> userIds)
        {
            // Filtering works by inner-joining the two StringList table-valued parameters, so a
            // row appears only when its reference and its member user are both listed; an empty
            // list on either side yields no rows. Disabled organisations and soft-deleted
            // organisations or memberships are skipped, and one row comes back per matching
            // reference and user pair.
            const string sql = @"
				SELECT
					org.Reference,
                    org.StartDate AS [Start],
                    org.EndDate AS [End],
                    CONVERT(nvarchar(50), orgUser.UserId) AS UserId
				FROM  
					[dbo].[ef_Organisation] AS org 
				INNER JOIN
					[dbo].[ef_OrganisationUser] AS orgUser ON org.id = orgUser.OrganisationId
				INNER JOIN
					@References as refs ON org.reference = refs.String
				INNER JOIN
					@UserIds as userIds ON orgUser.UserId = userIds.String
				WHERE 
					org.Enabled = 1
				AND
					org.DeletedOn IS NULL
				AND
					orgUser.DeletedOn IS NULL";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                // Both lists become StringList table-valued parameters whose String column the SQL
                // joins on; the 60-second command timeout overrides the provider default.
                return (await connection.QueryAsync<SimplePlacement>(sql, new
                {
                    UserIds = ToDatatable(userIds).AsTableValuedParameter("StringList"),
                    References = ToDatatable(references).AsTableValuedParameter("StringList")
                }, commandTimeout: 60)).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting placement dates from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Returns one row per listed user, summed across every listed reference together rather
        /// than per reference. Users with no matching timesheets produce no row at all, so callers
        /// must treat a missing user as zero hours.
        /// </summary>
        public async Task<List<PartRecordedHours>> GetRecordedHoursAsync(List<string> references, List<string> userIds)
        {
            // Duration is summed as minutes and divided by 60, so verified entries of 90 and 30
            // give Total 2.0 and an unverified 45 gives Unverified 0.75. Only activity options
            // marked Reportable and timesheets not soft-deleted count. The userIds join requires
            // the organisation member and the timesheet owner to be the same listed user.
            const string sql = @"
				SELECT
					 -- Total time for Verified = 1
                    SUM(CASE WHEN timeSheet.Verified = 1 THEN CONVERT(float, timeSheet.Duration) ELSE 0 END) / 60 AS Total,
    
                    -- Total time for Verified = 0 (Unverified)
                    SUM(CASE WHEN timeSheet.Verified = 0 THEN CONVERT(float, timeSheet.Duration) ELSE 0 END) / 60 AS Unverified,
    
                    -- Convert UserId to NVARCHAR(50)
                    CONVERT(nvarchar(50), orgUser.UserId) AS UserId
				FROM  
					[dbo].[ef_Organisation] AS org 
				INNER JOIN
					[dbo].[ef_OrganisationUser] AS orgUser ON org.id = orgUser.OrganisationId
				INNER JOIN
					[dbo].[tbl_Placement] AS place ON org.Id = place.GroupId
				INNER JOIN
					[dbo].[tbl_UserTimeSheet] AS timeSheet ON place.Id = timeSheet.PlacementId
				INNER JOIN
					[dbo].[tbl_ActivityTypeOptions] AS options ON timeSheet.ActivityType = options.id
				INNER JOIN
					@References as refs ON org.reference = refs.String
				INNER JOIN
					@UserIds as userIds ON orgUser.UserId = userIds.String AND timeSheet.UserId = userIds.String
				WHERE 
					org.Enabled = 1
				AND
					org.DeletedOn IS NULL
				AND
					orgUser.DeletedOn IS NULL
				AND
					options.Reportable = 1
				AND
					timeSheet.DeletedOn IS NULL
				GROUP BY
					orgUser.UserId";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return (await connection.QueryAsync<PartRecordedHours>(sql, new
                {
                    UserIds = ToDatatable(userIds).AsTableValuedParameter("StringList"),
                    References = ToDatatable(references).AsTableValuedParameter("StringList")
                }, commandTimeout: 60)).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting recorded hours from MyProgress database");
                throw;
            }
        }

        /// <summary>
        /// Lists the distinct group type and reference pairs for enabled, undeleted organisations
        /// in which both userId and whoForId hold live memberships, limited to the group type ids
        /// given. When userId equals whoForId this reduces to that user's own groups.
        /// </summary>
        public async Task<List<CanAccessResult>> GetAccessibleAsync(string userId, string whoForId, List<string> groupTypes)
        {
            const string sql = @"SELECT DISTINCT 
						CONVERT(nvarchar(50), groupType.Id) AS GroupTypeId,
						groupType.Name AS GroupType,
						org.Reference
					FROM
						[dbo].[ef_Organisation] AS org
					INNER JOIN
						[dbo].[ef_GroupType] AS groupType ON groupType.Id = org.GroupTypeId
					INNER JOIN
						[dbo].[ef_OrganisationUser] AS ou ON ou.UserId = @WhoForId AND ou.OrganisationId = org.Id AND ou.DeletedOn IS NULL
					INNER JOIN
						[dbo].[ef_OrganisationUser] AS ou2 on ou2.UserId = @UserId AND ou2.OrganisationId = org.Id AND ou2.DeletedOn IS NULL
					INNER JOIN
						@tvp AS tvp ON groupType.Id = tvp.String
					WHERE
						org.Enabled = 1 
					AND
						org.DeletedOn IS NULL";

            try
            {
                var groupTypeTable = ToDatatable(groupTypes);

                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                // The ids go in as strings and are converted by SQL Server when compared with the
                // uniqueidentifier columns, so a malformed id fails at query time and is logged
                // and rethrown below.
                return (await connection.QueryAsync<CanAccessResult>(sql, new 
                {
                    UserId = userId,
                    WhoForId = whoForId,
                    tvp = groupTypeTable.AsTableValuedParameter("StringList")
                })).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting access details for user with id {userId} for person with id {whoForId} from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Finds the live nominated assessors one student has for the organisation with the given
        /// reference. For assessors with an account (UserId set) the name and email come from the
        /// user view; otherwise from the assessor row itself. COLLATE DATABASE_DEFAULT gives both
        /// CASE branches the same collation so SQL Server can combine them.
        /// </summary>
        public async Task<List<NominatedAssessor>> GetNominatedAssessorsAsync(string whoForId, string reference)
        {
            const string sql = @"
				SELECT DISTINCT
					ona.[Id],
					OrganisationId,
					o.[Name] as OrganisationName,
					RelationshipStartDate,
					RelationshipEndDate,
					UserId,
					CASE WHEN UserId IS NULL THEN FirstName COLLATE DATABASE_DEFAULT ELSE ulps.User_FirstName END AS FirstName,
					CASE WHEN UserId IS NULL THEN LastName COLLATE DATABASE_DEFAULT ELSE ulps.User_LastName END AS LastName,
					CASE WHEN UserId IS NULL THEN EmailAddress COLLATE DATABASE_DEFAULT ELSE ulps.User_Email END AS EmailAddress,
					UniqueId,
					UserType,
					UserRelationship,
					ona.CreatedOn,
					StudentId,
					ul.User_FirstName AS StudentFirstName,
					ul.User_LastName AS StudentLastName,
					ul.User_Email AS StudentEmail,
					LastRemindedOn,
					ProcessedOn
				FROM
					[dbo].[ef_OrganisationNominatedAssessor] as ona
				INNER JOIN
					[dbo].[ef_Organisation] as o on o.id = ona.OrganisationId AND o.DeletedOn IS NULL
				INNER JOIN
					[dbo].[V_USER_LITE] as ul on ona.StudentId = ul.User_UserID
				LEFT JOIN
					[dbo].[V_USER_LITE] as ulps on ona.UserId = ulps.User_UserID
				WHERE 
					ona.DeletedOn IS NULL
				AND 
					ona.StudentId = @WhoForId
				AND 
					o.reference = @Reference";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                // Dapper buffers QueryAsync results by default, so the loop below and the final
                // ToList walk the same objects and the forms attached in the loop are kept.
                var nominatedAssessors = await connection.QueryAsync<NominatedAssessor>(sql,
                    new
                    {
                        WhoForId = Guid.Parse(whoForId),
                        Reference = reference
                    });

                // Runs one extra query per assessor, one after another, each on its own
                // connection; a failure in any of them aborts the whole call through the catch
                // below.
                foreach (var nominatedAssessor in nominatedAssessors)
                {
                    var item = nominatedAssessor;
                    item.AssessorForms = await GetNominatedAssessorFormsAsync(nominatedAssessor.Id);
                }
                
                return nominatedAssessors.ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting nominated assessors for user with id {whoForId} for reference {reference} from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Returns nominated assessors of every student holding a live membership in the group,
        /// across all organisations those assessors are attached to. Form totals come from two
        /// correlated COUNT subqueries instead of loading forms, so AssessorForms is not filled
        /// here.
        /// </summary>
        public async Task<List<NominatedAssessor>> GetNominatedAssessorsForGroupAsync(string groupId)
        {
            const string sql = @"
				SELECT DISTINCT
					ona.[Id],
					ona.OrganisationId,
					o.[Name] as OrganisationName,
					o.Reference,
					RelationshipStartDate,
					RelationshipEndDate,
					ona.UserId,
					CASE WHEN ona.UserId IS NULL THEN FirstName COLLATE DATABASE_DEFAULT ELSE ulps.User_FirstName END AS FirstName,
					CASE WHEN ona.UserId IS NULL THEN LastName COLLATE DATABASE_DEFAULT ELSE ulps.User_LastName END AS LastName,
					CASE WHEN ona.UserId IS NULL THEN EmailAddress COLLATE DATABASE_DEFAULT ELSE ulps.User_Email END AS EmailAddress,
					UniqueId,
					UserType,
					UserRelationship,
					ona.CreatedOn,
					StudentId,
					ul.User_FirstName AS StudentFirstName,
					ul.User_LastName AS StudentLastName,
					ul.User_Email AS StudentEmail,
					LastRemindedOn,
					ProcessedOn,
					(
						SELECT COUNT(*)
						FROM [dbo].[ef_NominatedAssessorForms] as naf
						WHERE naf.NominatedAssessorId = ona.[Id]
					) AS TotalForms,
					(
						SELECT COUNT(*)
						FROM [dbo].[ef_NominatedAssessorForms] as naf
						WHERE naf.NominatedAssessorId = ona.[Id] AND naf.CompletedOn IS NOT NULL
					) AS TotalCompletedForms
				FROM
					[dbo].[ef_OrganisationNominatedAssessor] as ona
				INNER JOIN
					[dbo].[ef_Organisation] as o on o.id = ona.OrganisationId AND o.DeletedOn IS NULL
				INNER JOIN
					[dbo].[ef_OrganisationUser] as ou on ona.StudentId = ou.UserId AND ou.OrganisationId = @GroupId
				INNER JOIN
					[dbo].[V_USER_LITE] as ul on ona.StudentId = ul.User_UserID
				LEFT JOIN
					[dbo].[V_USER_LITE] as ulps on ona.UserId = ulps.User_UserID
				WHERE 
					ona.DeletedOn IS NULL
				AND 
					ou.DeletedOn IS NULL";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                var nominatedAssessors =
                    await connection.QueryAsync<NominatedAssessor>(sql, new { GroupId = groupId });

                return nominatedAssessors.ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex,
                    $"Problem getting nominated assessors for group with id {groupId} from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Lists the live forms of one nominated assessor, ordered by FormName. The left join to
        /// the responses table keeps forms that have no response yet, with allocatedAssessmentId
        /// null. Organisation and assessor rows are filtered on DeletedBy while the form rows are
        /// filtered on DeletedOn.
        /// </summary>
        public async Task<List<NominatedAssessorForms>> GetNominatedAssessorFormsAsync(Guid assessorId)
        {
            const string sql = @"
				SELECT
				  nmf.Id,
				  nmf.NominatedAssessorId,
				  nmf.FormName,
				  nmf.InstanceId,
				  nmf.Reference,
				  nmf.CohortId,
				  nmf.FormTemplateId,
				  nmf.Deadline,
				  nmf.SendEmail,
				  nmf.EmailSent,
				  ona.StudentId,
				  nmf.CompletedOn,
				  nmf.ResponseId,
				  r.allocatedAssessmentId,
				  ona.OrganisationId,
				  o.name,
				  nmf.FormId,
				  nmf.MakeScoresAvailableExternally,
				  nmf.HoldBackResponse,
				  nmf.ExternalCourseId,
				  nmf.PersistLatestResponse,
				  nmf.PersistLatestQuestionResponse
				FROM dbo.ef_NominatedAssessorForms AS nmf
				INNER JOIN dbo.ef_OrganisationNominatedAssessor AS ona ON nmf.NominatedAssessorId = ona.id 
				INNER JOIN dbo.ef_Organisation AS o ON o.id = ona.OrganisationId AND o.DeletedOn IS NULL
				LEFT JOIN dbo.tbl_allocatedAssessmentsResponses AS r ON nmf.ResponseId = r.Id
				WHERE o.DeletedBy IS NULL
					AND ona.DeletedBy IS NULL
					AND nmf.DeletedOn IS NULL
					AND nmf.NominatedAssessorId = @assessorId
                ORDER BY nmf.FormName";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return (await connection.QueryAsync<NominatedAssessorForms>(sql, new { assessorId })).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting nominated assessor forms for user with id {assessorId} from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Builds one Timesheet per placement allocation of the user among the given references,
        /// each holding that allocation's timesheet entries, with hour totals computed in code
        /// afterwards.
        /// </summary>
        public async Task<List<Timesheet>> GetTimesheetsByUserAsync(string userId, List<string> references)
        {
            // Placements keeps the user's enabled "Placement Allocation" groups in the reference
            // list, minus groups where the same user is a live mentor or nominated assessor, so
            // only groups held as a student remain. The left join from Placements to Timesheets
            // keeps placements without entries as a single row with null entry columns.
            // HasVerifyActivity is the maximum over the placement, so it is 1 when any entry uses
            // an activity that needs verifying.
            const string sql = @"
				;WITH
	Placements AS
	(
		SELECT DISTINCT 
			allocation.id AS PlacementId,
			allocation.StartDate AS StartDate,
			allocation.EndDate AS [EndDate],
			orgplace.PlacementArea,
			orgplace.PlacementProvider,
			orgplace.Hours AS PlacementHours,
			place.Id AS MpPlacementId,
			location.LocationId AS MpLocationId
        FROM 
			[dbo].[ef_Organisation] AS allocation
	    INNER JOIN 
			[dbo].[ef_GroupType] AS gt ON allocation.GroupTypeId = gt.Id AND gt.Name = 'Placement Allocation'
	    INNER JOIN
			[dbo].[ef_OrganisationUser] AS allocationuser ON allocation.Id = allocationuser.OrganisationId
        INNER JOIN
			[dbo].[tbl_Placement] AS place ON place.GroupId = allocation.Id
		OUTER APPLY (
		  SELECT TOP (1) locationId 
		  FROM [dbo].[tbl_PlacementLocation]  
		  WHERE place.Id = PlacementId
		) AS location
	    LEFT OUTER JOIN
			[dbo].[ef_Organisationplacement] AS orgplace ON allocation.id = orgplace.OrganisationId
        INNER JOIN
			@tvp AS tvp on allocation.reference = tvp.String
	    WHERE
			allocation.DeletedBy IS NULL
		AND
			allocation.Enabled = 1
		AND
			allocationuser.DeletedBy IS NULL
		AND
			allocationuser.UserId = @userId
        AND 
            NOT EXISTS (
                SELECT 1
                FROM [dbo].[tbl_StudentMentorLink] AS link
                WHERE link.GroupId = allocation.id
		        AND link.MentorId =  @userId
                AND link.DeletedBy IS NULL
            )
        AND 
            NOT EXISTS (
                SELECT 1
                FROM [dbo].[ef_OrganisationNominatedAssessor] AS ona
                WHERE ona.OrganisationId = allocation.id 
		        AND ona.UserId = @userId  
                AND ona.DeletedBy IS NULL
            )
	),
	Timesheets AS
	(
		SELECT 
			uts.[Id],
			[Duration],
			[EntryDate],
			[MentorName],
			[MentorEmail],
			ato.Title AS ActivityType,
			ato.Reportable AS IncludeInTotal, 
			orgplace.OrganisationId AS PlacementId,
			org.StartDate,
			org.EndDate,
            uts.Verified,
            uts.VerifiedBy,
            uts.VerifiedOn,
            CASE 
				WHEN ato.Verify = 1 THEN 1
				ELSE 0
			END AS HasVerifyActivity
		FROM
			[dbo].[tbl_UserTimeSheet] AS uts
		INNER JOIN
			[dbo].[tbl_ActivityTypeOptions] AS ato ON uts.ActivityType = ato.Id
		INNER JOIN
			[dbo].[tbl_Placement] AS place ON uts.PlacementId = place.Id
		INNER JOIN
			[dbo].[tbl_Location] AS location ON uts.LocationId = location.Id
		INNER JOIN
			[dbo].[ef_Organisation] AS org ON place.GroupId = org.Id
		INNER JOIN
			@tvp AS tvp ON org.reference = tvp.String
		INNER JOIN
			[dbo].[ef_OrganisationPlacement] AS orgplace ON org.Id=  orgplace.OrganisationId
		WHERE
			UserId = @userId
		AND
			(uts.deletedOn IS NULL AND uts.deletedBy IS NULL)
	)

	SELECT 
		CONVERT(nvarchar(50), @UserId) AS UserId,
		p.PlacementHours,
		p.PlacementArea,
		p.PlacementProvider,
		p.StartDate,
		p.EndDate,
        MAX(t.HasVerifyActivity) OVER (PARTITION BY p.PlacementId) AS HasVerifyActivity,
		CONVERT(nvarchar(50), p.PlacementId) AS PlacementId,
		CONVERT(nvarchar(50), p.MpPlacementId) AS MpPlacementId,
		CONVERT(nvarchar(50), p.MpLocationId) AS MpLocationId,
		CONVERT(nvarchar(50), t.[Id]) AS Id,
		t.Duration as TimeRecorded,
		t.EntryDate as DateRecorded,
		t.MentorName as ApprovedName,
		t.MentorEmail as ApprovedEmail,
	    t.activityType as ActivityType,
		t.IncludeInTotal,
        t.Verified,
        t.VerifiedBy,
        t.VerifiedOn
	FROM
		Placements p
	LEFT OUTER JOIN
		Timesheets t ON p.PlacementId = t.PlacementId
	ORDER BY
		p.StartDate DESC, p.EndDate DESC, t.StartDate DESC, t.EndDate DESC";

            try
            {
                // Keyed by PlacementId so the many joined rows of one placement collapse into a
                // single Timesheet.
                var timesheetDictionary = new Dictionary<string, Timesheet>();

                var dt = ToDatatable(references);

                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                // splitOn "id" makes the columns before the timesheet Id fill Timesheet and the Id
                // column onward fill Entry; the returned sequence is ignored because results are
                // gathered in the dictionary.
                await connection.QueryAsync<Timesheet, Entry, Timesheet>(sql,
                    (timesheet, entry) =>
                    {
                        // Each row gives Dapper a fresh Timesheet; on a repeat PlacementId the
                        // stored instance replaces it so entries accumulate on one object and the
                        // fresh one is dropped.
                        if (timesheetDictionary.TryGetValue(timesheet.PlacementId, out var thisTimesheet))
                        {
                            timesheet = thisTimesheet;
                        }
                        else
                        {
                            timesheetDictionary.Add(timesheet.PlacementId, timesheet);
                        }

                        // For a placement without timesheets the Id column is null, and Dapper
                        // then passes a null Entry, leaving Entries empty.
                        if (entry != null)
                        {
                            timesheet.Entries.Add(entry);
                        }

                        return timesheet;
                    },
                    new
                    {
                        UserId = Guid.Parse(userId), 
                        tvp = dt.AsTableValuedParameter("StringList")
                    },
                    splitOn: "id");

                // TimeRecorded is in minutes. With reportable entries of 120 and 45 verified and
                // 30 unverified, TotalHours is 2.75 and UnverifiedHours 0.5; entries whose
                // activity is not reportable count in neither.
                foreach (var results in timesheetDictionary.Values)
                {
                    results.TotalHours = results.Entries
                        .Where(e => e.Verified && e.IncludeInTotal)
                        .Sum(e => e.TimeRecorded) / 60.0;
                    
                    results.UnverifiedHours = results.Entries
                        .Where(e => !e.Verified && e.IncludeInTotal)
                        .Sum(e => e.TimeRecorded) / 60.0;
                }

                return timesheetDictionary.Values.ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting timesheets for user with id {userId} from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Returns the user's timesheets not tied to a current group of theirs: those with no
        /// resolvable organisation, those whose organisation is not among the user's live
        /// memberships while having a soft-deleted membership row, and those whose placement lacks
        /// a UniqueCode. Soft deletion of the timesheet is checked on DeletedBy.
        /// </summary>
        public async Task<List<UnallocatedTimesheet>> GetUnallocatedTimesheetsByUserAsync(string userId)
        {
            const string sql = @"SELECT DISTINCT
    CONVERT(nvarchar(50), ts.[id]) AS Id,
    ts.EntryDate,
    ts.Duration as TimeRecorded,
    aty.Title AS ActivityType,
    p.UniqueCode AS PlacementProvider,
    o.Name AS PlacementArea,
    MentorName AS ApprovedName,
    MentorEmail AS ApprovedEmail,
    ts.EntryDate as DateRecorded,
    ts.DateUpdated as SubmissionDate,
    ts.Verified,
    ts.VerifiedBy,
    ts.VerifiedOn,
    CASE 
		WHEN aty.verify = 1 THEN 1
		ELSE 0
	END AS HasVerifyActivity
FROM [dbo].[tbl_UserTimeSheet] AS ts
LEFT JOIN [dbo].[tbl_ActivityTypeOptions] AS aty ON aty.id = ts.ActivityType
LEFT JOIN [dbo].[tbl_Placement] AS p ON ts.PlacementId = p.id
LEFT JOIN [dbo].[ef_Organisation] AS o ON p.GroupId = o.id
LEFT JOIN [dbo].[ef_OrganisationUser] AS ou ON o.id = ou.OrganisationId
WHERE
    ts.DeletedBy IS NULL
    AND (
        o.Id IS NULL
        OR (
            NOT (ou.DeletedOn IS NULL)
            AND ou.OrganisationId NOT IN (
                SELECT organisationId
                FROM ef_OrganisationUser
                WHERE userId = @userId
                AND DeletedOn IS NULL
            )
        )
        OR p.UniqueCode IS NULL
    )
    AND ts.UserId = @userId";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                // DISTINCT in the SQL is needed because the left join to ef_OrganisationUser
                // yields one row per member of the organisation.
                return (await connection.QueryAsync<UnallocatedTimesheet>(sql, new { userId })).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting unallocated timesheers for user with id {userId} from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Returns unverified, undeleted timesheets belonging to any listed user and sitting in any
        /// listed organisation. Timesheets whose placement has no organisation drop out, because
        /// the inner join on the organisation list needs o.id.
        /// </summary>
        public async Task<List<Entry>> GetUnverifiedTimesheetsForUsersAsync(List<Guid> userIds, List<Guid> orgIds)
        {
            const string sql = @"SELECT DISTINCT
    CONVERT(nvarchar(50), ts.[id]) AS Id,
    ts.UserId AS StudentId,
    ts.EntryDate as DateRecorded,
    ts.Duration as TimeRecorded,
    ts.DateUpdated as SubmissionDate,
    aty.Title AS ActivityType,
    o.Name AS PlacementName,
    MentorName AS ApprovedName,
    MentorEmail AS ApprovedEmail,
    ts.Verified,
    ts.VerifiedBy,
    ts.VerifiedOn
FROM [dbo].[tbl_UserTimeSheet] AS ts
LEFT JOIN [dbo].[tbl_ActivityTypeOptions] AS aty ON aty.id = ts.ActivityType
LEFT JOIN [dbo].[tbl_Placement] AS p ON ts.PlacementId = p.id
LEFT JOIN [dbo].[ef_Organisation] AS o ON p.GroupId = o.id
INNER JOIN @UserTvp AS UserTvp ON ts.UserId = UserTvp.String
INNER JOIN @OrgTvp AS OrgTvp ON o.id = OrgTvp.String
WHERE ts.DeletedBy IS NULL AND ts.Verified = 0";

            try
            {
                // Guids are turned into strings because the StringList type carries a String
                // column that the SQL joins on.
                var userDt = ToDatatable(userIds.Select(id => id.ToString()).ToList());
                var orgDt = ToDatatable(orgIds.Select(id => id.ToString()).ToList());

                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return (await connection.QueryAsync<Entry>(sql, new { UserTvp = userDt.AsTableValuedParameter("StringList"), OrgTvp = orgDt.AsTableValuedParameter("StringList") })).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting unverified timesheers for user with id from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Moves a timesheet to the placement of the given allocation group and to that placement's
        /// first location, then reloads the row and raises an event. The PlacementId subquery
        /// expects at most one tbl_Placement row per group: SQL Server rejects the UPDATE when it
        /// returns more than one, and it yields NULL when there is none.
        /// </summary>
        public async Task<bool> AllocateTimesheet(string allocationId, Guid timesheetId, string tenantId, string organisationHierarchy)
        {
            const string sql = @"UPDATE tbl_UserTimeSheet
SET PlacementId=(SELECT [Id]     
  FROM [dbo].[tbl_Placement]
  WHERE GroupId = @allocationId
),
LocationId=(SELECT TOP 1 location.[LocationId]     
  FROM [dbo].[tbl_Placement] as placement
  INNER JOIN [dbo].[tbl_PlacementLocation] AS location ON placement.[Id] = location.[PlacementId]
  WHERE placement.[GroupId] = @allocationId
) 
WHERE id = @timesheetId";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                await connection.ExecuteAsync(sql, new
                {
                    allocationId,
                    timesheetId
                });
                
                // The row is reloaded so the event reflects the stored values after reallocation;
                // a reloaded entry carries ActivityTypeId, which RaiseEvent turns into
                // ActivityType.
                var timesheet = await GetTimeSheetByIdAsync(timesheetId);
                await RaiseEvent(true, timesheetId, timesheet, false, tenantId, organisationHierarchy);

                // Failures throw instead of returning false, so callers only ever see true from
                // this method.
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem reallocation timesheet for timesheetId {timesheetId} and allocationid {allocationId}");
                throw;
            }
        }

        /// <summary>
        /// Overwrites every editable column of the row with the caller's Entry, sets the updated
        /// flag and stamps DateUpdated, then raises a change event from that same Entry without
        /// reloading it.
        /// </summary>
        public async Task<bool> UpdateTimeSheet(Guid id, string userId, Entry timeSheet, string tenantId, string organisationHierarchy)
        {
            // Taken in UTC on the application side and written as DateUpdated.
            var DateUpdated = DateTime.UtcNow;

            const string sql = @"UPDATE [dbo].[tbl_UserTimeSheet]
   SET [PlacementId] = @PlacementId
      ,[LocationId] = @LocationId
      ,[UserId] = @StudentId
      ,[ActivityType] = @ActivityType
      ,[Duration] = @TimeRecorded
      ,[DateUpdated] = @DateUpdated
      ,[EntryDate] = @DateRecorded
      ,[MentorName] = @ApprovedName
      ,[MentorEmail] = @ApprovedEmail
      ,[updated] = 1
      ,[Verified] = @Verified
 WHERE Id = @id";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                await connection.ExecuteAsync(sql,
                    new
                    {
                        id,
                        timeSheet.PlacementId,
                        timeSheet.LocationId,
                        timeSheet.StudentId,
                        timeSheet.ActivityType,
                        timeSheet.TimeRecorded,
                        timeSheet.DateRecorded,
                        DateUpdated,
                        timeSheet.ApprovedName,
                        timeSheet.ApprovedEmail,
                        timeSheet.Verified
                    });

                // The event is built from the caller's object, so fields not written by the
                // UPDATE, such as SubmissionDate and VerifiedOn, appear in the event as the caller
                // supplied them.
                await RaiseEvent(true, id, timeSheet, false, tenantId, organisationHierarchy);

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem submitting timesheet for entry {timeSheet.ActivityType} and userId {timeSheet.StudentId}");
                throw;
            }
        }

        /// <summary>
        /// Sets Verified to 1 with VerifiedBy and VerifiedOn taken from the caller's Entry. The
        /// event is built from that Entry as given, so its Verified value is whatever the caller
        /// set on it.
        /// </summary>
        public async Task<bool> VerifyTimeSheet(Guid id, string userId, Entry timeSheet, string tenantId, string organisationHierarchy)
        {

            const string sql = @"UPDATE [dbo].[tbl_UserTimeSheet]
   SET [Verified] = 1, [VerifiedBy] = @VerifiedBy, [VerifiedOn] = @VerifiedOn
 WHERE Id = @id";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                await connection.ExecuteAsync(sql,
                    new
                    {
                        id,
                        timeSheet.VerifiedBy,
                        timeSheet.VerifiedOn
                    });

                await RaiseEvent(true, id, timeSheet, false, tenantId, organisationHierarchy);

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem submitting timesheet for entry {timeSheet.ActivityType} and userId {timeSheet.StudentId}");
                throw;
            }
        }
        
        /// <summary>
        /// Publishes a change event for an existing timesheet without writing to the database, so
        /// the payload rests entirely on the supplied Entry.
        /// </summary>
        public async Task<bool> TriggerTimeSheet(Guid id, string userId, Entry timeSheet, string tenantId, string organisationHierarchy)
        {
            try
            {
                await RaiseEvent(true, id, timeSheet, false, tenantId, organisationHierarchy);
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem submitting timesheet for entry {timeSheet.ActivityType} and userId {timeSheet.StudentId}");
                throw;
            }
        }
        
        /// <summary>
        /// Returns null when no row matches; soft-deleted rows are still returned. The activity
        /// column is mapped to ActivityTypeId rather than ActivityType, which is why RaiseEvent
        /// fills ActivityType from the id.
        /// </summary>
        public async Task<Entry> GetTimeSheetByIdAsync(Guid timesheetId)
        {
            const string sql = @"
			SELECT [PlacementId] as PlacementId
      ,[LocationId] as LocationId
      ,[UserId] as StudentId
      ,[ActivityType]  as ActivityTypeId
      ,[Duration] as TimeRecorded
      ,[DateUpdated] as SubmissionDate
      ,[EntryDate] as DateRecorded
      ,[MentorName] as ApprovedName
      ,[MentorEmail] as ApprovedEmail
      ,CONVERT(nvarchar(50),[id]) as Id
      ,[Verified] as Verified
      ,[VerifiedBy] as VerifiedBy
      ,[VerifiedOn] as VerifiedOn
  FROM [dbo].[tbl_UserTimeSheet] WHERE id = @timesheetId
";


            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return await connection.QueryFirstOrDefaultAsync<Entry>(sql, new { timesheetId });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting timesheet with id {timesheetId}");
                throw;
            }
        }

        /// <summary>
        /// Duplicate check before inserting hours. The date comparison is on calendar day only, so
        /// entries at 09:00 and 17:00 on the same day match, while duration, activity, location,
        /// placement and mentor email must be equal; soft-deleted rows are ignored.
        /// </summary>
        public async Task<bool> DoHoursExist(
            Guid studentId, 
            Guid placementId, 
            Guid locationId,
            string timeRecorded,
            DateTime dateRecorded, 
            Guid activityTypeId, 
            string assessorEmail)
        {
            const string sql = @"SELECT [id]

  FROM [dbo].[tbl_UserTimeSheet]
WHERE UserId = @studentId AND PlacementId=@placementId AND LocationId = @locationId AND CONVERT(date, EntryDate) = CONVERT(date, @dateRecorded) AND Duration=@timeRecorded AND ActivityType=@activityTypeId AND DeletedOn IS NULL AND MentorEmail=@assessorEmail";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                var result = await connection.QueryFirstOrDefaultAsync<Guid?>(sql, new
                {
                    studentId,
                    placementId,
                    locationId,
                    timeRecorded,
                    dateRecorded,
                    activityTypeId,
                    assessorEmail
                });

                // QueryFirstOrDefaultAsync with Guid? yields null when no row matches, so any
                // match means the hours exist.
                return result != null;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem checking if hours exist.");
                throw;
            }
        }
        
        /// <summary>
        /// Inserts a new timesheet whose Verified flag is chosen by the database from the activity
        /// option, then raises an event for the new id.
        /// </summary>
        public async Task<bool> SubmitTimeSheet(string userId, Entry timeSheet, string tenantId, string organisationHierarchy, bool? overrideVerified = null)
        {
            var DateUpdated = DateTime.UtcNow;
            var studentId = timeSheet.StudentId.ToString() ?? userId;

            // An activity needing verification takes overrideVerified when supplied, otherwise 0;
            // any other activity is stored as verified. With Verify = 1 and no override the entry
            // is saved unverified; with override true it is saved verified. An unknown activity id
            // returns no row, which QueryFirstOrDefaultAsync turns into false.
            const string verifiedSql = @"
        SELECT 
            CASE 
                WHEN a.Verify = 1 AND @OverrideVerified IS NOT NULL THEN @OverrideVerified
                WHEN a.Verify = 1 THEN 0
                ELSE 1
            END AS Verified
        FROM [dbo].[tbl_ActivityTypeOptions] a
        WHERE a.Id = @ActivityType;";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                var verified = await connection.QueryFirstOrDefaultAsync<bool>(verifiedSql, new
                {
                    ActivityType = timeSheet.ActivityType,
                    OverrideVerified = overrideVerified.HasValue ? (object)overrideVerified.Value : DBNull.Value
                });
                
                // OUTPUT INSERTED.ID returns the generated key as the single result, which
                // QueryFirstOrDefaultAsync reads back as a Guid.
                const string sql = @"
            INSERT INTO [dbo].[tbl_UserTimeSheet]
            (
                [PlacementId],
                [LocationId],
                [UserId],
                [ActivityType],
                [Duration],
                [DateUpdated],
                [EntryDate],
                [MentorName],
                [MentorEmail],
                [Verified]
            )
            OUTPUT INSERTED.ID
            VALUES
            (
                @PlacementId,
                @LocationId,
                @StudentId,
                @ActivityType,
                @TimeRecorded,
                @DateUpdated,
                @DateRecorded,
                @ApprovedName,
                @ApprovedEmail,
                @Verified
            );";
                
                // The same connection serves both commands; Dapper opens a closed connection for
                // each command and closes it again.
                var timesheetId = await connection.QueryFirstOrDefaultAsync<Guid>(sql,
                    new
                    {
                        timeSheet.PlacementId,
                        timeSheet.LocationId,
                        StudentId = studentId,
                        timeSheet.ActivityType,
                        timeSheet.TimeRecorded,
                        DateUpdated,
                        timeSheet.DateRecorded,
                        timeSheet.ApprovedName,
                        timeSheet.ApprovedEmail,
                        Verified = verified
                    });

                // Copies the stored flag onto the caller's Entry so the event, and the caller, see
                // the value actually saved.
                timeSheet.Verified = verified;
                await RaiseEvent(true, timesheetId, timeSheet, false, tenantId, organisationHierarchy);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem submitting timesheet for entry {timeSheet.ActivityType} and userId {timeSheet.StudentId}");
                throw;
            }

            return true;
        }

        /// <summary>
        /// Does nothing when shouldRaiseEvent is false or no raiser is injected. Otherwise it makes
        /// two more database calls for placement and activity details, each on its own connection,
        /// builds the payload and raises it. tenantId must be a GUID string, since new Guid throws
        /// otherwise; any failure is logged here and rethrown to the calling write method.
        /// </summary>
        private async Task RaiseEvent(bool shouldRaiseEvent, Guid timesheetId, Entry? timesheet, bool isForMyProgressImport, string tenantId, string organisationHierarchy, string systemUrl = null)
        {
            if (shouldRaiseEvent && _timesheetChangeRaiser != null)
            {
                try
                {
                    // GetPlacementProviderModel matches either a tbl_Placement id or an
                    // organisation id, and a null result leaves Provider and PlacementArea null.
                    var placement = await GetPlacementProviderModel(timesheet.PlacementId);
                    // Entries reloaded through GetTimeSheetByIdAsync carry only ActivityTypeId, so
                    // the id is copied into ActivityType for the lookup; this changes the caller's
                    // object.
                    if (timesheet.ActivityType == null)
                    {
                        timesheet.ActivityType = timesheet.ActivityTypeId.ToString();
                    }
                    var activity = await GetTimeSheetActivity(timesheet.ActivityType);

                    // A missing activity leaves Activity null and Reportable true. Duration is
                    // TimeRecorded converted to a whole number by Convert.ToInt32.
                    var timesheetInfo = new Etl.Data.Models.UserTimeSheet
                    {
                        Id = timesheetId,
                        Activity = activity == null ? null : activity.Title,
                        Reportable = activity == null || activity.Reportable,
                        Duration = Convert.ToInt32(timesheet.TimeRecorded),
                        EntryDate = timesheet.DateRecorded,
                        DateSubmitted = timesheet.SubmissionDate,
                        SignOffEmail = timesheet.ApprovedEmail,
                        SignOffName = timesheet.ApprovedName,
                        Provider = placement?.PlacementProvider,
                        PlacementArea = placement?.PlacementArea,
                        StudentId = timesheet.StudentId,
                        TenantId = new Guid(tenantId),
                        OrganisationHierarchy = organisationHierarchy,
                        Verified = timesheet.Verified,
                        VerifiedOn = timesheet.VerifiedOn,
                        VerifiedBy = timesheet.VerifiedBy
                    };

                    var timesheetEvent = new TimeSheetSubmittedEvent
                    {
                        ContainerName = _currentAppContext.ContainerName,
                        DatabaseName = _currentAppContext.DatabaseName,
                        IsForMyProgressImport = isForMyProgressImport,
                        Deleted = false,
                    };
                    
                    // Serialised with the shared options, so property names are camel-case and
                    // null properties are omitted before the text reaches the event.
                    timesheetEvent.SetTimeSheetJsonHandlingCompression(JsonSerializer.Serialize(timesheetInfo, _jsonSerializerOptions));

                    // An explicit systemUrl is preferred and the request Referer is the fallback;
                    // SystemUrl stays unset when neither is present.
                    if (!string.IsNullOrEmpty(systemUrl) || _currentAppContext.Referer != null)
                    {
                        timesheetEvent.SystemUrl = systemUrl ?? _currentAppContext.Referer;
                    }

                    // Awaited, so a publishing failure propagates to the write method even though
                    // its database change is already committed.
                    await _timesheetChangeRaiser.RaiseAsync(timesheetEvent);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, "Problem adding timesheet event");
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Holds the two columns GetTimeSheetActivity reads back for building event payloads.
        /// </summary>
        public class ActivityTypeOption
        {
            public string Title { get; set; }
            public bool Reportable { get; set; }
        }
        
        /// <summary>
        /// Looks an activity option up by id, given as a string; returns null when none matches.
        /// </summary>
        private async Task<ActivityTypeOption?> GetTimeSheetActivity(string activityType)
        {
            const string sql = @"
			SELECT Title, Reportable
  
FROM [dbo].[tbl_ActivityTypeOptions]
  WHERE id = @activityType
";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return await connection.QueryFirstOrDefaultAsync<ActivityTypeOption>(sql, new
                {
                    activityType
                });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting timesheet activity with id {activityType}");
                throw;
            }
        }
        
        /// <summary>
        /// The WHERE accepts either a tbl_Placement id or an organisation id, so callers may pass
        /// either kind. When several rows match, the first row returned is used; null means nothing
        /// matched.
        /// </summary>
        public async Task<PlacementProviderModel> GetPlacementProviderModel(Guid placementId)
        {
            const string sql = @"
				SELECT o.PlacementArea, o.PlacementProvider, o.Experience, org.StartDate, org.EndDate
                FROM [dbo].[ef_Organisation] as org
                INNER JOIN [dbo].[ef_OrganisationPlacement] as o on org.Id = o.organisationId
                LEFT OUTER JOIN [dbo].[tbl_Placement] as pl on pl.GroupId = org.Id
                WHERE pl.Id = @placementId OR org.Id = @placementId";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return await connection.QueryFirstOrDefaultAsync<PlacementProviderModel>(sql, new
                {
                    PlacementId = placementId,
                });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting provider with id {placementId}");
                throw;
            }
        }
        
        /// <summary>
        /// Builds a reduced payload marked Deleted, with Duration 0 and an empty Provider; fields
        /// other than the id and tenant come from the supplied Entry.
        /// </summary>
        private async Task RaiseDeleteEvent(bool shouldRaiseEvent, Guid timesheetId, Entry? timesheet, bool isForMyProgressImport, string tenantId, string systemUrl = null)
        {
            if (shouldRaiseEvent && _timesheetChangeRaiser != null)
            {
                try
                {
                    var timesheetInfo = new Etl.Data.Models.UserTimeSheet
                    {
                        Id = timesheetId,
                        Activity = timesheet.ActivityType,
                        Duration = 0,
                        EntryDate = timesheet.DateRecorded,
                        SignOffEmail = timesheet.ApprovedEmail,
                        SignOffName = timesheet.ApprovedName,
                        Provider = "",
                        StudentId = timesheet.StudentId,
                        TenantId = new Guid(tenantId)
                    };

                    var timesheetEvent = new TimeSheetSubmittedEvent
                    {
                        ContainerName = _currentAppContext.ContainerName,
                        DatabaseName = _currentAppContext.DatabaseName,
                        IsForMyProgressImport = isForMyProgressImport,
                        Deleted = true
                    };
                    
                    timesheetEvent.SetTimeSheetJsonHandlingCompression(JsonSerializer.Serialize(timesheetInfo, _jsonSerializerOptions));

                    if (!string.IsNullOrEmpty(systemUrl) || _currentAppContext.Referer != null)
                    {
                        timesheetEvent.SystemUrl = systemUrl ?? _currentAppContext.Referer;
                    }

                    await _timesheetChangeRaiser.RaiseAsync(timesheetEvent);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, $"Problem raising timesheet delete event for id {timesheetId}");
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Soft-deletes the row with the database server's current time and the acting user, then
        /// raises a delete event. The affected row count is not read, so the event is raised
        /// whether or not a row matched.
        /// </summary>
        public async Task<bool> DeleteTimesheet(string userId, Guid timesheetId, string tenantId)
        {
            const string sql = @"UPDATE [dbo].[tbl_UserTimeSheet]
   SET
      [DeletedOn] = GetDate(),
      [DeletedBy] = @userId
 WHERE Id = @timesheetId";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                await connection.ExecuteAsync(sql,
                    new
                    {
                        userId,
                        timesheetId
                    });

                // A blank Entry is passed, so the delete payload carries only the timesheet id and
                // tenant, with Entry defaults for the rest.
                await RaiseDeleteEvent(true, timesheetId, new Entry(), false, tenantId);

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem deleting timesheet for user {userId} and timesheetId {timesheetId}");
                throw;
            }
        }
        
        /// <summary>
        /// Returns the group only when its OrgId lies in the organisation subtree under the user's
        /// primary organisation, and only when it is enabled and not deleted; otherwise null.
        /// </summary>
        public async Task<Group> GetGroup(string userId, string id)
        {
            var sql = @"SELECT 
    TOP 1 
    CONVERT(nvarchar(50), org.Id) AS Id, 
    org.Name, 
    org.StartDate, 
    org.EndDate
FROM 
    OrgHierarchy AS orgHier
INNER JOIN 
    [dbo].[ef_Organisation] AS org ON orgHier.id = org.OrgId
WHERE 
    org.DeletedBy IS NULL 
    AND org.Enabled = 1 
    AND org.id = @id";
                try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                        
                // The hierarchy CTE text must come first because the query reads from
                // OrgHierarchy, and both parts use the @userId parameter.
                return (await connection.QueryAsync<Group>(OrgsHierachyCteSql + " " + sql, 
                    new { id, userId }
                )).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting group with id {id} from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Lists the other students who share with whoForId an enabled group of the given type that
        /// is active today, with live memberships on both sides; whoForId is excluded and the name
        /// is first and last name joined by a space.
        /// </summary>
        public async Task<List<EpadUser>> GetOtherGroupUsers(string whoForId, string groupTypeId)
        {
            const string sql = @"SELECT DISTINCT  CONVERT(nvarchar(50), ul.User_UserID) AS Id, ul.User_FirstName + ' ' + ul.User_LastName as Name, ul.User_Email as EmailAddress
FROM [dbo].[ef_OrganisationUser] AS ou
INNER JOIN [dbo].[ef_Organisation] AS o ON ou.OrganisationId = o.Id 
    AND o.deletedOn IS NULL 
    AND o.Enabled = 1 
    AND o.GroupTypeId = @groupTypeId 
    AND ou.UserId <> @whoForId
INNER JOIN [dbo].[V_USER_LITE] AS ul ON ou.UserId = ul.User_UserID AND ul.User_RoleName = 'student'
  
INNER JOIN ef_OrganisationUser AS ou2 ON o.Id = ou2.OrganisationId
WHERE o.StartDate <= GETDATE() 
    AND o.EndDate >= GETDATE() 
    AND ou2.UserId = @whoForId AND ou.DeletedOn IS NULL AND ou2.DeletedOn IS NULL";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return (await connection.QueryAsync<EpadUser>(sql, new { WhoForId = whoForId, GroupTypeId = groupTypeId })).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting other users for user with id {whoForId} from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Unions two sets: groups of Type 3 in which the user holds a live membership, and Cohort,
        /// Year or Allocation Group groups whose OrgId falls in the user's organisation subtree.
        /// UNION removes rows that both halves produce.
        /// </summary>
        public async Task<List<Group>> GetAssessorGroups(string userId)
        {
            const string sql = @"SELECT
    CONVERT(nvarchar(50), org.Id) AS Id,
    org.Name,
    org.StartDate,
    org.EndDate,
    gt.Name AS groupType
FROM
    [dbo].[aspnet_Users] AS u
INNER JOIN
    [dbo].[ef_OrganisationUser] AS orguser ON u.UserId = orguser.UserId
INNER JOIN
    [dbo].[ef_Organisation] AS org ON orguser.OrganisationId = org.Id
LEFT OUTER JOIN
    [dbo].[ef_GroupType] AS gt ON org.GroupTypeId = gt.Id
WHERE
    u.UserId = @userId
    AND orguser.DeletedBy IS NULL
    AND org.Type = 3
    AND org.DeletedBy IS NULL
    AND org.Enabled = 1

UNION

SELECT DISTINCT
    CONVERT(nvarchar(50), org.Id) AS Id,
    org.Name,
    org.StartDate,
    org.EndDate,
    gt.Name AS groupType
FROM
    OrgHierarchy AS orgHier
INNER JOIN
    [dbo].[ef_Organisation] AS org ON org.DeletedBy IS NULL AND org.Enabled = 1
INNER JOIN
    [dbo].[ef_GroupType] AS gt ON org.GroupTypeId = gt.Id
INNER JOIN
    [dbo].[tbl_orgGroups] AS synemexOrg ON synemexOrg.Id = org.OrgId
WHERE
    org.OrgId = orgHier.id  
    AND (gt.Name IN ('Cohort', 'Year', 'Allocation Group'))";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                 
                // The hierarchy CTE is prefixed so that OrgHierarchy exists for the second half of
                // the union.
                return (await connection.QueryAsync<Group>(OrgsHierachyCteSql + " " + sql, new { userId })).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting other users for user with id {userId} from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Recursive CTE shared by GetGroup and GetAssessorGroups. The anchor is the tbl_orgGroups
        /// row whose Id matches the user's PrimaryOrganisationId profile value, at generation 0;
        /// each step adds children one generation deeper. With primary org A whose children are B
        /// and C, and D under B, it yields A at 0, B and C at 1, D at 2. It starts with WITH, so it
        /// must lead the batch, and SQL Server's default recursion limit of 100 applies.
        /// </summary>
        private const string OrgsHierachyCteSql = @"
            WITH OrgHierarchy (id, name, description, parentId, generation) AS (
                SELECT 
                    id,
                    name,
                    description,
                    parentId,
                    0
                FROM 
                    tbl_orgGroups AS og 
                INNER JOIN 
                    [dbo].[aspnet_Profile] AS aspp ON og.Id = aspp.PropertyValueString 
                                                     AND UserId = @userId
                                                     AND aspp.PropertyName = 'PrimaryOrganisationId'
    
                UNION ALL
    
                SELECT 
                    O.id,
                    O.name,
                    O.description,
                    O.parentId,
                    P.generation + 1
                FROM 
                    tbl_orgGroups O
                INNER JOIN 
                    OrgHierarchy P ON O.parentId = P.id
            )";

        public async Task<List<Proficiencies>> GetProficienciesForFormTemplateAsync(List<string> formTemplateIds, List<string> userIds)
        {
            // The key joins both id lists in the order given, so the same ids in a different order
            // build a different key and a separate cache entry.
            var cacheKey = new CacheKeyBuilder(_requestContext.TenantId, _requestContext.TenantId)
                .AppendComponent(typeof(MyProgressPlacementRepository).Name, "proficiencies")
                .AppendComponent("formTemplateIds", string.Join(",", formTemplateIds))
                .AppendComponent("userIds", string.Join(",", userIds));
	
            // The database query is passed as the value factory together with an absolute expiry
            // Config.CacheMinutes from now.
            return await _cacheService.GetOrAddAsync(
                CacheType.InMemory,
                cacheKey,
                async () => await GetProficienciesForFormTemplateFromDatabaseAsync(formTemplateIds, userIds),
                DateTimeOffset.UtcNow.AddMinutes(Config.CacheMinutes));
        }

        /// <summary>
        /// Retrieves proficiency data for students based on specified form template IDs.
        /// </summary>
        /// <param name="formTemplateIds">The list of form template IDs to filter proficiency data.</param>
        /// <returns>
        /// A list of <see cref="Proficiencies"/> containing proficiency details for students associated with the specified form templates.
        /// </returns>
        private async Task<List<Proficiencies>> GetProficienciesForFormTemplateFromDatabaseAsync(List<string> formTemplateIds, List<string> userIds)
        {
            try
            {
                IEnumerable<ProficiencyModel> result;
                // Uses the reporting connection string from ReportingConfig rather than the
                // provider. The connection is opened explicitly because the session context set
                // next belongs to this session and must be in place on the same connection before
                // the procedure runs.
                await using var reportingConnection = new SqlConnection(_reportingConfig.ConnectionString);
                await reportingConnection.OpenAsync();
                
                await using (var command = reportingConnection.CreateCommand())
                {
                    // Stores the tenant id under the TENANTID key, so anything running on this
                    // session that reads SESSION_CONTEXT(N'TENANTID') sees the current tenant.
                    command.CommandText = @"
                            EXEC sp_set_session_context @key=N'TENANTID', @value=@TenantId;
                        ";
                    command.Parameters.Add(new SqlParameter("TenantId", _requestContext.TenantId));
                    await command.ExecuteNonQueryAsync();
                }
                    
                // Both id lists go in as TVP_Id table-valued parameters; the 240-second timeout
                // allows for a slow procedure, and Dapper runs it on the already open connection.
                result = await reportingConnection.QueryAsync<ProficiencyModel>("GetStudentsProficiencies",
                    new
                    {
                        TVP_Id_Student = ToDatatable(userIds).AsTableValuedParameter("TVP_Id"),
                        TVP_Id_Paper = ToDatatable(formTemplateIds).AsTableValuedParameter("TVP_Id")
                    },
                    commandTimeout: 240,
                    commandType: CommandType.StoredProcedure);


                return ToProficiencies(userIds, formTemplateIds, result.ToList());
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting proficiency data from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// For each user, responses containing "yes" count as achieved, and those containing "no"
        /// but not "not assessed" count as not achieved. An achieved response counts towards
        /// TotalCompleted unless a later not-achieved response exists for the same item, row and
        /// form template, and TotalFailed works the other way round. Example: "Yes" then a later
        /// "No" on one item gives 0 completed and 1 failed.
        /// </summary>
        private static List<Proficiencies> ToProficiencies(List<string> userIds, List<string> formTemplateIds, List<ProficiencyModel> rawProficencies)
        {
            // ConcurrentBag is needed because Parallel.ForEach adds from several threads; the
            // order of the resulting list is therefore not fixed.
            var proficiencies = new ConcurrentBag<Proficiencies>();

            // The ids are parsed before the parallel loop starts, so a malformed id throws
            // FormatException up front. Each listed user gets one entry, with zero counts when no
            // rows exist for them.
            Parallel.ForEach(userIds.Select(Guid.Parse).ToList(), userId =>
            {
                var sortedModel = rawProficencies
                    .Where(p => p.UserId == userId)
                    .OrderByDescending(p => p.CreatedDate);

                var achieved = sortedModel
                    .Where(a => a.ResponseText.Contains("yes", StringComparison.InvariantCultureIgnoreCase))
                    .ToList();

                var notAchieved = sortedModel
                    .Where(a => a.ResponseText.Contains("no", StringComparison.InvariantCultureIgnoreCase)
                                && !a.ResponseText.Contains("not assessed", StringComparison.InvariantCultureIgnoreCase))
                    .ToList();

                proficiencies.Add(new Proficiencies
                {
                    TotalCompleted = achieved.Count(a =>
                        !notAchieved.Any(n => n.CreatedDate > a.CreatedDate && n.ItemId == a.ItemId &&
                                              n.RowId == a.RowId && n.FormTemplateId == a.FormTemplateId)),
                    TotalFailed = notAchieved.Count(n =>
                        !achieved.Any(a => a.CreatedDate > n.CreatedDate && n.ItemId == a.ItemId &&
                                           n.RowId == a.RowId && n.FormTemplateId == a.FormTemplateId)),
                    FormTemplateIds = formTemplateIds,
                    UserId = userId.ToString()
                });
            });

            return proficiencies.ToList();
        }
        
        /// <summary>
        /// queryParam must supply UserId and, when useReference is true, References; the extra
        /// clause is spliced in just before ORDER BY.
        /// </summary>
        private async Task<List<Placement>> GetPlacementsInternalAsync(object queryParam, bool useReference = false)
        {
            var extraEles = useReference ? $"AND org.Reference IN @References " : string.Empty;
            
            // Timesheet_CTE sums reportable minutes per placement into verified and unverified
            // hours. Assessor_CTE numbers Practice Assessor links per group, newest membership
            // first, and only rn = 1 is joined. Location_CTE maps each group to its tbl_Placement
            // id and first location. The final inner join to Location_CTE drops groups without a
            // tbl_Placement row. Groups where the user is a live mentor or nominated assessor are
            // excluded, and rows are ordered by start date.
            var sql = @"
				WITH 
				--timesheet CTE gets the sum of the recorded duration fo the placements and converts to hours plus gets placementid and locationid
				Timesheet_CTE (Total, Unverified, mpPlacementId, mpLocationId, OrganisationId)
				AS
				(
					SELECT
                        -- Total time for Verified = 1
                        SUM(CASE WHEN uts.Verified = 1 THEN CONVERT(float, uts.Duration) ELSE 0 END) / 60 AS Total,
    
                        -- Total time for Verified = 0 (Unverified)
                        SUM(CASE WHEN uts.Verified = 0 THEN CONVERT(float, uts.Duration) ELSE 0 END) / 60 AS Unverified,

					    uts.PlacementId AS mpPlacementId,
				        l.LocationId as mpLocationId,
					    orgplace.OrganisationId
					FROM 
						[dbo].[tbl_UserTimeSheet] AS uts
					INNER JOIN
						[dbo].[tbl_ActivityTypeOptions] AS ato ON uts.ActivityType = ato.Id
					INNER JOIN
						[dbo].[tbl_Placement] AS place ON uts.PlacementId = place.Id 
						    outer apply (
                              select  TOP 1 locationId 
                              from [dbo].[tbl_PlacementLocation]  
                              where place.Id=PlacementId

                            ) as l
					INNER JOIN
						[dbo].[ef_Organisation] AS org ON place.GroupId = org.Id
					INNER JOIN
						[dbo].[ef_OrganisationPlacement] AS orgplace ON org.Id = orgplace.OrganisationId
					WHERE
						UserId = @UserId AND uts.DeletedOn IS NULL
					AND
						uts.deletedOn IS NULL
					AND
						ato.Reportable=1 --only care about reportable hours
					GROUP BY 
						uts.PlacementId,orgplace.OrganisationId, l.LocationId
				),
				Assessor_CTE ([Role], [Name], EmailAddress, GroupId, rn)
				AS
				(
					SELECT
						'Practice Assessor',
						CONCAT(FirstNameProfile.PropertyValueString, ' ', LastNameProfile.PropertyValueString) AS [Name],
						Email.PropertyValueString AS EmailAddress,
						u.GroupId,
                        ROW_NUMBER() OVER (PARTITION BY u.GroupId ORDER BY orgUser.CreatedOn DESC) AS rn
					FROM
						[dbo].[tbl_StudentMentorLink] AS u
                    INNER JOIN 
						[dbo].[ef_OrganisationUser] AS orgUser ON u.[MentorId] = orgUser.UserId AND orgUser.OrganisationId = u.GroupId
					INNER JOIN 
						aspnet_Profile AS FirstNameProfile ON u.[MentorId] = FirstNameProfile.UserId AND FirstNameProfile.PropertyName = 'FirstName' 
					LEFT OUTER JOIN
						aspnet_Profile AS LastNameProfile ON u.[MentorId] = LastNameProfile.UserId AND LastNameProfile.PropertyName = 'LastName' 
					LEFT OUTER JOIN
						aspnet_Profile AS Email ON u.[MentorId] = Email.UserId AND Email.PropertyName = 'Email'  
					WHERE
						u.Role = 'Practice Assessor'
					AND
						u.[UserId] =@UserId
					AND
						u.DeletedOn IS NULL
				),
				Location_CTE (MpPlacementId, MpLocationId, PlacementId)
				AS
				(
					SELECT
						p.Id AS mpPlacementId,
						l.LocationId AS mpLocationId,
						p.GroupId AS placementId
					FROM
						[dbo].[tbl_Placement] AS p
						outer apply (
  select TOP 1 locationId 
  from [dbo].[tbl_PlacementLocation]  
  where p.Id=PlacementId

) as l

				)

				SELECT DISTINCT 
                    CONVERT(nvarchar(50), org.Id) AS PlacementId,
                    org.StartDate AS Start,
                    org.EndDate AS [End],
                    org.[Name],
                    CAST(org.Description AS NVARCHAR(MAX)) AS [Desc],
                    op.PlacementProvider AS Provider,
                    COALESCE(op.PlacementArea, '') AS PlacementArea,
                    COALESCE(op.Experience, '') AS Experience,
                    COALESCE(op.Telephone, '') AS Tel,
                    COALESCE(op.Contact, '') AS Contact,
                    COALESCE(op.Hours, '') AS Hours,
                    COALESCE(op.ResusTelephone, '') AS ResusTel,
                    COALESCE(op.FireTelephone, '') AS FireTel,
                    COALESCE(op.InfoPack, '') AS InfoPack,
                    op.FrameworkMappings AS FrameworkMappingsString,
                    op.AdditionalContent AS AdditionalContentString,
                    org.Reference,
					timesheets.Total AS RecordedHours,
                    timesheets.Unverified AS UnverifiedHours,
					CASE
						WHEN sysPlacementUrl.Value IS NOT NULL THEN CONCAT(sysPlacementUrl.Value, '/', op.PlacementAreaId)
						ELSE NULL
					END AS PlacementUrl,
					CONVERT(nvarchar(50), COALESCE(timesheets.mpLocationId, thelocation.mpLocationId)) AS MpLocationId, --if there are no timesheets get the mpLocationId from tbl_PlacementLocation
					CONVERT(nvarchar(50), COALESCE(timesheets.mpPlacementId, thelocation.mpPlacementId)) AS MpPlacementId, -- --if there are no timesheets get the mpPlacementId from tbl_Placement
					COALESCE(op.NominatedName, '') AS NominatedName,
                    COALESCE(op.NominatedEmail, '') AS NominatedEmail,
                    COALESCE(op.NominatedDesignation, '') AS NominatedDesignation,
					assessor.[Name],
					assessor.[Role],
					assessor.EmailAddress
                FROM
                    [dbo].[ef_Organisation] AS org 
                INNER JOIN
                     [dbo].[ef_OrganisationUser] AS orgUser ON orgUser.OrganisationId = org.Id
                LEFT OUTER JOIN 
                    [dbo].[ef_OrganisationPlacement] AS op ON org.Id = op.organisationId
                INNER JOIN
                    [dbo].[ef_GroupType] AS gt ON org.GroupTypeId = gt.Id
				LEFT OUTER JOIN
					Timesheet_CTE AS timesheets ON op.OrganisationId = timesheets.OrganisationId
				LEFT OUTER JOIN
					(SELECT * FROM Assessor_CTE WHERE rn = 1) AS assessor ON op.OrganisationId = assessor.GroupId
				LEFT OUTER JOIN
					[dbo].[vw_SystemSettings] AS sysPlacementUrl ON sysPlacementUrl.Name = 'PlacementUrl'
				JOIN
					Location_CTE AS thelocation ON op.OrganisationId= thelocation.placementId
                WHERE
                    org.DeletedOn IS NULL
                AND
                    op.DeletedOn IS NULL
                AND
                    orgUser.UserId = @UserId
                AND
                    orgUser.DeletedOn IS NULL
                AND
                    (gt.Name = 'Placement' OR gt.Name='Placement Allocation' OR gt.Name='Placement Area')
                AND
                    org.Enabled=1
                AND 
                    NOT EXISTS (
                      SELECT 1
                      FROM [dbo].[tbl_StudentMentorLink] AS link
                      WHERE link.GroupId = org.Id
		                AND link.MentorId =  @UserId 
                        AND link.DeletedBy IS NULL
                    )
                AND 
                    NOT EXISTS (
                      SELECT 1
                      FROM [dbo].[ef_OrganisationNominatedAssessor] AS ona
                      WHERE ona.OrganisationId = org.Id 
		              AND ona.UserId = @UserId  
                      AND ona.DeletedBy IS NULL
                    )
				" + extraEles + @"
                ORDER BY
                    [Start] ASC;";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                // splitOn divides each row into three objects: columns before NominatedName fill
                // Placement, the nominated columns fill MyProgressContact, and the trailing
                // assessor Name, Role and EmailAddress fill EpadUser. Rows are not merged, so each
                // row becomes its own Placement holding at most one assessor.
                var placements = await connection.QueryAsync<Placement, MyProgressContact, EpadUser, Placement>(sql,
                    (placement, myprogressContact, assessor) =>
                    {
                        // The SQL turns missing nominated values into empty strings, so a contact
                        // object arrives for every row, holding empty strings when nothing is
                        // stored.
                        if (myprogressContact != null)
                        {
                            placement.NominatedContact = new Contact
                            {
                                Email = myprogressContact.NominatedEmail,
                                Name = myprogressContact.NominatedName,
                                Role = myprogressContact.NominatedDesignation
                            };
                        }

                        // Null when the group has no live Practice Assessor link, because the
                        // assessor Name column that starts the split is then null.
                        if (assessor != null)
                        {
                            placement.Assessors.Add(assessor);
                        }
                        
                        // Stored JSON is parsed with the shared options and the raw string is then
                        // cleared so only the list remains; a missing value gives an empty list,
                        // never null. Malformed JSON throws JsonException, which the catch below
                        // logs and rethrows.
                        if (!string.IsNullOrEmpty(placement.FrameworkMappingsString))
                        {
                            placement.FrameworkMappings = JsonSerializer.Deserialize<List<FrameworkMappings>>(placement.FrameworkMappingsString, _jsonSerializerOptions);
                            placement.FrameworkMappingsString = null;
                        }
                        else
                        {
                            placement.FrameworkMappings = new List<FrameworkMappings>();
                        }
                        
                        if (!string.IsNullOrEmpty(placement.AdditionalContentString))
                        {
                            placement.AdditionalContent = JsonSerializer.Deserialize<List<AdditionalContent>>(placement.AdditionalContentString, _jsonSerializerOptions);
                            placement.AdditionalContentString = null;
                        }
                        else
                        {
                            placement.AdditionalContent = new List<AdditionalContent>();
                        }

                        return placement;
                    },
                    queryParam,
                    splitOn: "NominatedName,Name");
                
                var placementResults = placements.ToList();
                // Marking is skipped for an empty result, leaving IsCurrent false on nothing.
                if (placementResults.Any())
                {
                    SetCurrentPlacement(placementResults);
                }

                return placementResults;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting placements from MyProgress database");
                throw;
            }
        }

        /// <summary>
        /// Chooses one allocation per user: a placement that covers today first; otherwise the one
        /// that ended most recently; otherwise the nearest future start. Example: on 10 March with
        /// January–February and April–May allocations and nothing current, the January–February one
        /// is chosen. Simulated-practice placements and groups where the user is a mentor or
        /// nominated assessor are excluded.
        /// </summary>
        private async Task<SimplePlacement> GetCurrentPlacementInternalAsync(string userId)
        {
            const string sql = @"WITH RankedPlacements AS (
  SELECT 
    p.Name AS 'Name', 
    p.Description AS 'Desc', 
    orgpl.PlacementProvider AS 'Provider', 
    p.StartDate AS 'Start', 
    p.EndDate AS 'End', 
    p.Reference,
    ROW_NUMBER() OVER (
      PARTITION BY pu.UserId
      ORDER BY 
        CASE 
          WHEN GETDATE() BETWEEN p.StartDate AND p.EndDate THEN 0 
          ELSE 1 
        END, -- Current placement will always be first
        CASE 
          WHEN GETDATE() > p.EndDate THEN p.EndDate 
          ELSE NULL 
        END DESC, -- If no current placement, order by the most recent end date in the past
        CASE 
          WHEN GETDATE() < p.StartDate THEN p.StartDate 
          ELSE NULL 
        END ASC -- If no past placement, order by the closest future start date
    ) AS RowNum
  FROM [dbo].[ef_Organisation] AS p
  INNER JOIN [dbo].[ef_OrganisationUser] AS pu ON p.Id = pu.OrganisationId AND pu.DeletedBy IS NULL
  INNER JOIN [dbo].[ef_GroupType] AS gt ON p.GroupTypeId = gt.Id AND gt.Name = 'Placement Allocation'
  INNER JOIN [dbo].[ef_OrganisationPlacement] AS orgpl ON p.Id = orgpl.OrganisationId AND COALESCE(orgpl.SimulatedPractice, 0) = 0 AND orgpl.DeletedOn IS NULL
  WHERE pu.UserId = @UserId AND p.DeletedBy IS NULL AND NOT EXISTS (
      SELECT 1
      FROM [dbo].[tbl_StudentMentorLink] AS link
      WHERE link.GroupId = p.Id 
		AND link.MentorId =  @UserId 
        AND link.DeletedBy IS NULL
  ) AND NOT EXISTS (
        SELECT 1
        FROM [dbo].[ef_OrganisationNominatedAssessor] AS ona
        WHERE ona.OrganisationId = p.Id  
		AND ona.UserId = @UserId  
        AND ona.DeletedBy IS NULL
    )
)

SELECT 
  Name, 
  [Desc], 
  Provider, 
  Start, 
  [End], 
  Reference
FROM RankedPlacements
WHERE RowNum = 1";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                // FirstOrDefault yields null when the user has no qualifying allocation.
                return (await connection.QueryAsync<SimplePlacement>(sql, new { UserId = userId }, commandTimeout: 60)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting placement from MyProgress database");
                throw;
            }
        }
        
        /// <summary>
        /// Serves users from the in-memory cache where possible and loads the rest in two steps:
        /// form responses from the reporting database, then placement summaries from the
        /// prc_epad_dashboards procedure. Each loaded row is cached and appended, so cached users
        /// come first in the result and fresh ones follow in reader order. Both database calls run
        /// even when every user was cached, with empty id lists.
        /// </summary>
        public async Task<List<DashboardDataModel>> GetDashboardDataForUsers(List<Guid> userIds)
        {
            try
            {
                var dashboardData = new List<DashboardDataModel>();
                var usersNotInCache = new List<Guid>();
                
                foreach (var id in userIds)
                {
                    // One entry per tenant and user; the same key shape is rebuilt when storing
                    // fresh rows further down.
                    var cacheKey = new CacheKeyBuilder(_requestContext.TenantId, id.ToString())
                        .AppendComponent(typeof(MyProgressPlacementRepository).Name, "dashboard-user");

                    var currentCache =  await _cacheService.GetAsync<DashboardDataModel>(
                        CacheType.InMemory,
                        cacheKey);
                    
                    if (currentCache == null)
                    {
                        usersNotInCache.Add(id);
                    }
                    else
                    {
                        dashboardData.Add(currentCache);
                    }
                }

                IEnumerable<UserDashboardResponse> responses;
                // Same tenant session-context pattern as the proficiency query. Dapper buffers the
                // results, so responses can still be read after this connection is disposed at the
                // end of the block.
                await using (var reportingConnection = new SqlConnection(_reportingConfig.ConnectionString))
                {
                    await reportingConnection.OpenAsync();

                    await using (var command = reportingConnection.CreateCommand())
                    {
                        command.CommandText = @"
                            EXEC sp_set_session_context @key=N'TENANTID', @value=@TenantId;
                        ";
                        command.Parameters.Add(new SqlParameter("TenantId", _requestContext.TenantId));
                        await command.ExecuteNonQueryAsync();
                    }

                    responses = await reportingConnection.QueryAsync<UserDashboardResponse>("GetStudentsResponses",
                        new { TVP_Id   = ToDatatable(usersNotInCache.Select(id => id.ToString()).ToList()).AsTableValuedParameter("TVP_Id")}, 
                              commandTimeout: 240,
                              commandType: CommandType.StoredProcedure);
                }
  

                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);

                await using (SqlCommand getDashboardCommand = new SqlCommand("prc_epad_dashboards", connection))
                {
                    // Built by hand with a GuidId column because the procedure takes the
                    // dbo.GuidIdList type, not the StringList type that ToDatatable feeds.
                    DataTable users = new DataTable();
                    users.Columns.Add("GuidId");

                    foreach (var user in usersNotInCache)
                    {
                        var dr = users.NewRow();
                        dr["GuidId"] = user;
                        users.Rows.Add(dr);
                    }

                    users.SetTypeName("dbo.[GuidIdList]");
                    getDashboardCommand.CommandType = CommandType.StoredProcedure;
                    getDashboardCommand.Parameters.Add(new SqlParameter("@tvp", SqlDbType.Structured)
                    {
                        TypeName = "dbo.GuidIdList",
                        Value = users
                    });

                    getDashboardCommand.CommandTimeout = 240;
                    // Opened explicitly because an ADO.NET command, unlike a Dapper call, needs an
                    // open connection to run ExecuteReaderAsync.
                    if (connection.State != ConnectionState.Open)
                    {
                        await connection.OpenAsync();
                    }

                    await using (var reader = await getDashboardCommand.ExecuteReaderAsync())
                    {
                        if (reader.HasRows)
                        {
                            while (await reader.ReadAsync())
                            {
                                // Columns are read by position: 0 user id, 1 provider, 2 name, 3
                                // description, 4 start, 5 end, 6 hours, 7 recorded hours, 8
                                // unverified hours, 9 reference; 6 to 8 must be float columns for
                                // GetDouble. Null values become Guid.Empty, null strings,
                                // DateTime.MinValue or 0. The Responses filter reads the reader's
                                // current row, so its ToList must run before the next ReadAsync
                                // moves on.
                                var currentStudent = new DashboardDataModel
                                {
                                    UserId =
                                        await reader.IsDBNullAsync(0)
                                            ? Guid.Empty
                                            : reader.GetGuid(0),
                                    CurrentPlacement = new DashboardPlacement
                                    {
                                        Provider =
                                            await reader.IsDBNullAsync(1)
                                                ? null
                                                : reader.GetString(1),
                                        Name = await reader.IsDBNullAsync(2)
                                            ? null
                                            : reader.GetString(2),
                                        Desc = await reader.IsDBNullAsync(3)
                                            ? null
                                            : reader.GetString(3),
                                        Start = await reader.IsDBNullAsync(4)
                                            ? (DateTime?)DateTime.MinValue
                                            : Convert.ToDateTime(reader.GetValue(4)),
                                        End = await reader.IsDBNullAsync(5)
                                            ? (DateTime?)DateTime.MinValue
                                            : Convert.ToDateTime(reader.GetValue(5)),
                                        Hours = reader.IsDBNullAsync(6).Result ? 0 : reader.GetDouble(6),
                                        RecordedHours = (float)(await reader.IsDBNullAsync(7)
                                            ? 0
                                            : Convert.ToSingle(reader.GetDouble(7))),
                                        UnverifiedHours = (float)(await reader.IsDBNullAsync(8)
                                            ? 0
                                            : Convert.ToSingle(reader.GetDouble(8))),
                                        Reference = reader.IsDBNullAsync(9).Result ? null : reader.GetString(9)
                                    },

                                    Responses = responses
                                        .Where(r => !reader.IsDBNullAsync(0).Result
                                                    && r.GuidId == reader.GetGuid(0))
                                        .Select(r => new DashboardResponse
                                        {
                                            FormId = r.FormId,
                                            InstanceId = r.InstanceId,
                                            PartId = r.PartId,
                                            SectionId = r.SectionId,
                                            TabId = r.TabId,
                                            ItemId = r.ItemId,
                                            Completions = r.Completions,
                                            DateCompleted = r.DateCompleted,
                                            Score = r.Score,
                                            TotalScore = r.TotalScore
                                        }).ToList()
                                };
                                // Stored under the same key shape used for the lookup above, so
                                // the next call for this user is served from the cache until the
                                // entry expires.
                                var cacheKey = new CacheKeyBuilder(_requestContext.TenantId, currentStudent.UserId.ToString())
                                    .AppendComponent(typeof(MyProgressPlacementRepository).Name, "dashboard-user");
                                await _cacheService.AddAsync(CacheType.InMemory, cacheKey, currentStudent,
                                    DateTimeOffset.UtcNow.AddMinutes(Config.CacheMinutes));

                                dashboardData.Add(currentStudent);
                            }
                        }
                    }
                }
                return dashboardData;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting users from MyProgress database");
                throw;
            }
        }

        /// <summary>
        /// Sets the current placement by determining the current date and selecting a placement.
        /// </summary>
        /// <param name="placements">A list of <see cref="Placement"/> objects from which the current placement is to be selected.</param>
        /// <remarks>
        /// The method follows these rules:
        /// 1. The first placement with a start date before now and an end date after now is selected.
        /// 2. If none is found then, of the placements that have already started, the one with the latest end date is selected.
        /// </remarks>
        private static void SetCurrentPlacement(IEnumerable<Placement>? placements)
        {
            //1st placement where start and end date are within current date
            var placement = placements.FirstOrDefault(p => p.Start <= DateTime.UtcNow && p.End >= DateTime.UtcNow);
            
            // The SQL orders placements by start date, so the earliest-starting placement that
            // covers now wins. Otherwise, of those already started, the one with the latest end is
            // marked; when every placement starts in the future, none is marked. Example: now 15
            // May, placements Jan–Mar and Apr–Jun give Apr–Jun; placements Jan–Mar and Feb–Apr
            // with no current one give Feb–Apr.
            if (placement == null)
            {
                //else order by end date desc and get 1st placement with a start date in the past
                 placement = placements.OrderByDescending(p => p.End)
                 .FirstOrDefault(p => p.Start <= DateTime.UtcNow);
            }

            if (placement != null)
            {
                //set as current
                placement.IsCurrent = true;
            }
        }
        
      /// <summary>
      /// Gathers what a timesheet entry form needs for one user: nearby placements with their first
      /// location, the user's activity options and the mentors already named on that user's
      /// timesheets for those placements. The three queries run one after another before the
      /// mapping below.
      /// </summary>
      public async Task<PlacementFull> GetActivityTypes(Guid userId)
        {

            var placementData = await GetPLacementDataAsync(userId);
            var activityTypes = await GetActivityTypesForUser(userId);
            
            // When no placements are found the id list is empty; Dapper then expands "IN
            // @placementIds" so that it matches no rows.
            var mentordata = await GetMentorDataAsync(userId, placementData.Select(p => p.PlacementId).ToList());
            
            var fullplacements = new PlacementFull();

            try
            {
                // Each placement row has exactly one location because the SQL keeps rn = 1, so
                // Locations is a one-element array and the Locations list pairs one-to-one with
                // Placements.
                fullplacements.Placements = placementData.Select(a => new Placements()
                {
                    Id = a.PlacementId,
                    UniqueId = a.PlacementName,
                   Locations = new string[] { a.LocationId.ToString() }   
                }).ToList();
                
                fullplacements.Locations = placementData.Select(a => new Locations()
                {
                    Id = a.LocationId,
                    Name = a.LocationName,
                    Description = a.LocationDescription
                }).ToList();

                fullplacements.Mentors = mentordata;
                fullplacements.ActivityTypes = activityTypes;

            }
            catch (Exception e)
            {
                
            }

            
            return fullplacements;
        }
        
        /// <summary>
        /// Walks upward from each enabled, undeleted Type 0 organisation the user belongs to (level
        /// 0) through its Type 0 ancestors. Options defined at level 0 are returned; only when none
        /// exist there are the ancestors' options used. Example: with options defined on a parent
        /// but none on the user's own organisation, the parent's options come back. Rows are one
        /// per option, ordered by activity name.
        /// </summary>
        private async Task<List<ActivityTypes>> GetActivityTypesForUser(Guid userId)
        {
            const string sql = @"WITH RecursiveOrg AS (
    -- Anchor member: select the user's direct organization (Level 0)
    SELECT 
        o.Id,
        o.ParentId,
        o.Type,
        o.Enabled,
        o.DeletedOn,
        0 AS Level -- Initial level is 0 (direct organization)
    FROM 
        ef_Organisation o 
    INNER JOIN 
        ef_OrganisationUser ou ON o.Id = ou.OrganisationId 
                                  AND ou.UserId = @userId
                                  AND ou.DeletedOn IS NULL
    WHERE 
        o.Type = 0 
        AND o.Enabled = 1 
        AND o.DeletedOn IS NULL

    UNION ALL

    -- Recursive member: recursively join parents to their children
    SELECT 
        o.Id,
        o.ParentId,
        o.Type,
        o.Enabled,
        o.DeletedOn,
        ro.Level + 1 -- Increment level for each parent
    FROM 
        ef_Organisation o
    INNER JOIN 
        RecursiveOrg ro ON o.Id = ro.ParentId
    WHERE 
        o.Type = 0 
        AND o.Enabled = 1 
        AND o.DeletedOn IS NULL 
)

-- First, check if there are any activities at Level 0 (direct organization)
, ActivitiesAtLevel0 AS (
    SELECT DISTINCT
        aty.[id],
        aty.[ActivityTypeName] AS name,
        ato.Title AS [option],
        ato.Id AS optionId,
        ato.Verify as Verify
    FROM 
        [dbo].[tbl_ActivityType] AS aty
    INNER JOIN 
        [dbo].[tbl_ActivityTypeOptions] AS ato ON aty.id = ato.ActivityTypeId 
                                                AND (ato.Deleted IS NULL OR ato.Deleted= 0)
    INNER JOIN 
        RecursiveOrg ro ON ro.Id = aty.OrganisationId
    WHERE 
       (aty.Deleted IS NULL OR aty.Deleted= 0) AND  aty.Active=1 AND ro.Level = 0 -- Only get activities at Level 0
)

-- Now select the results
SELECT *
FROM ActivitiesAtLevel0

-- If there are no activities at Level 0, fetch from parent levels
UNION ALL

SELECT DISTINCT
    aty.[id],
    aty.[ActivityTypeName] AS name,
    ato.Title AS [option],
    ato.Id AS optionId,
    ato.Verify as Verify
FROM 
    [dbo].[tbl_ActivityType] AS aty
INNER JOIN 
    [dbo].[tbl_ActivityTypeOptions] AS ato ON aty.id = ato.ActivityTypeId 
                                          AND (ato.Deleted IS NULL OR ato.Deleted= 0)
INNER JOIN 
    RecursiveOrg ro ON ro.Id = aty.OrganisationId
WHERE aty.Active=1 AND  (aty.Deleted IS NULL OR aty.Deleted= 0) AND (ato.Deleted IS NULL OR ato.Deleted= 0) AND
    ro.Level > 0 -- Only get activities at parent levels
    AND NOT EXISTS (SELECT 1 FROM ActivitiesAtLevel0) -- Ensure no Level 0 activities exist
ORDER BY 
    name ASC";
            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
               return (await connection.QueryAsync<ActivityTypes>(sql, new { userId })).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting placement data");
                throw;
            }
        }

        /// <summary>
        /// From an allocation group id, returns the id of an enabled, undeleted Type 0 organisation
        /// sharing its OrgId; null when the id is not a "Placement Allocation" group or nothing
        /// matches, and the first row when several do.
        /// </summary>
        public async Task<Guid?> GetProviderIdByAllocation(Guid allocation)
        {
            const string sql = @"
SELECT o2.[Id]
      
  FROM [dbo].[ef_Organisation] as o 
  INNER JOIN [dbo].[ef_GroupType] as gt on o.GroupTypeId = gt.Id AND gt.Name = 'Placement Allocation'
  INNER JOIN ef_Organisation as o2 on o.OrgId = o2.OrgId AND o2.Type = 0 AND o2.DeletedBy IS NULL AND o2.Enabled =1
  WHERE o.Id = @allocation
  ";
            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return await connection.QueryFirstOrDefaultAsync<Guid?>(sql, new { allocation });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting placement data");
                throw;
            }
        }
        
        /// <summary>
        /// Returns the user's enabled allocations that are visible from 30 days before start until
        /// 30 days after end, one row per placement with the location of lowest Id. Example: an
        /// allocation from 10 June to 20 June appears from 11 May to 20 July.
        /// </summary>
        private async Task<List<PLacementData>> GetPLacementDataAsync(Guid userId)
        {
            const string sql = @"WITH PlacementLocationRanked AS (
    SELECT 
       DISTINCT pl.PlacementId,
        l.Name as LocationName,
        l.Id as LocationId,
		l.Description as LocationDescription,
        ROW_NUMBER() OVER (PARTITION BY pl.PlacementId ORDER BY l.Id) as rn
    FROM [dbo].[tbl_PlacementLocation] pl
    INNER JOIN [dbo].[tbl_Location] l ON l.Id = pl.LocationId
)
SELECT 
    p.Id as PlacementId,
    p.UniqueCode as PlacementName,
    o.startDate,
    o.endDate,
    plr.LocationName,
    plr.LocationId,
	plr.LocationDescription
FROM [dbo].[ef_OrganisationUser] as ou
INNER JOIN [dbo].[ef_Organisation] as o on ou.organisationId = o.id
INNER JOIN [dbo].[ef_GroupType] as gt on o.groupTypeId = gt.id AND gt.Name = 'Placement Allocation'
INNER JOIN [dbo].[tbl_Placement] as p on o.Id = p.GroupId
INNER JOIN PlacementLocationRanked as plr on p.Id = plr.PlacementId
WHERE plr.rn = 1
  AND ou.userId = @userId
  AND ou.DeletedOn IS NULL
  AND o.DeletedOn IS NULL
  AND o.enabled = 1
    AND (
    GETDATE() BETWEEN DATEADD(day, -30, o.startDate) AND DATEADD(day, 30, o.endDate)
  )";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return (await connection.QueryAsync<PLacementData>(sql, new { userId })).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting placement data");
                throw;
            }
        }
        
        /// <summary>
        /// Distinct mentor name and email pairs taken from the user's own timesheets on the given
        /// placements, soft-deleted ones included.
        /// </summary>
        private async Task<List<Mentors>> GetMentorDataAsync(Guid userId, List<Guid> placementIds)
        {
            const string sql = @"SELECT DISTINCT
      [MentorName] AS UserName
     ,[MentorEmail] AS Email
  FROM [dbo].[tbl_UserTimeSheet]
  WHERE UserId = @userId AND PlacementId IN @placementIds";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
               return (await connection.QueryAsync<Mentors>(sql, new { userId, placementIds })).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Problem getting mentors data");
                throw;
            }
        }
        
        /// <summary>
        /// Links a user to a student within an allocation under the given role, defaulting to
        /// Practice Supervisor. It ensures a live group membership exists, then inserts the mentor
        /// link or, when a live supervisor or assessor link already exists, updates its role and
        /// response id.
        /// </summary>
        public async Task AddRelationshipUser(Guid studentId, Guid allocationId, Guid newUserId, Guid responseId, string relationship)
        {
            
            if (String.IsNullOrEmpty(relationship))
            {
                relationship = "Practice Supervisor";
            }
            
            string oldRoleToUpdateSql = "";
            // Making someone Practice Assessor first demotes every other Practice Assessor link
            // for this student and allocation to Practice Supervisor, leaving the new user as the
            // only assessor link; any other role value skips this step.
            if(relationship == "Practice Assessor")
            {
                oldRoleToUpdateSql = @"CREATE TABLE #TempStudentMentorLink (
  Id UNIQUEIDENTIFIER,
  MentorId UNIQUEIDENTIFIER
);

-- Insert the results of the initial SELECT query into the temporary table
INSERT INTO #TempStudentMentorLink (Id, MentorId)
SELECT [Id], [MentorId]
FROM [dbo].[tbl_StudentMentorLink]
WHERE GroupId = @allocationId
  AND UserId = @studentId
  AND MentorId <> @newUserId
  AND Role = 'Practice Assessor';

-- Update from tbl_StudentMentorLink using the IDs from the temporary table
UPDATE [dbo].[tbl_StudentMentorLink]
SET Role = 'Practice Supervisor'
WHERE Id IN (SELECT Id FROM #TempStudentMentorLink);

-- Drop the temporary table
DROP TABLE #TempStudentMentorLink;";
            }
            

            // The demotion batch, or an empty string, is placed ahead of the membership and link
            // statements so it runs first in the same command.
            string sql = @"
" + oldRoleToUpdateSql + @"

IF NOT EXISTS (
    SELECT 1
    FROM [dbo].[ef_OrganisationUser]
    WHERE OrganisationId = @allocationId
      AND UserId = @newUserId
      AND deletedOn IS NULL
)
BEGIN
    INSERT INTO [dbo].[ef_OrganisationUser]
           (OrganisationId, UserId, CreatedOn, CreatedBy)
    VALUES
           (@allocationId, @newUserId, GETDATE(), @newUserId);
END

IF NOT EXISTS (
    SELECT 1
    FROM [dbo].[tbl_StudentMentorLink]
    WHERE UserId = @studentId
      AND MentorId = @newUserId AND GroupId = @allocationId AND (Role = 'Practice Supervisor' OR Role = 'Practice Assessor') AND deletedOn IS NULL
)
BEGIN
    INSERT INTO [dbo].[tbl_StudentMentorLink]
           (UserId, MentorId, GroupId, Role, ResponseUniqueIdentifier)
VALUES
           (@studentId, @newUserId, @allocationId, @relationship, @responseId);
END
ELSE
BEGIN
    UPDATE [dbo].[tbl_StudentMentorLink]
    SET Role = @relationship,
        ResponseUniqueIdentifier = @responseId
    WHERE UserId = @studentId
      AND MentorId = @newUserId
      AND GroupId = @allocationId;
END";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                await connection.QueryFirstOrDefaultAsync<Guid>(sql, new { newUserId, allocationId, studentId, relationship, responseId });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem AddRelationshipUser for user");
                throw;
            }
        }
        
        /// <summary>
        /// Reverts what a submitted response created. Mentor links made from response id are
        /// soft-deleted and their mentor and group ids are captured through OUTPUT; when
        /// isAllocation is true, those mentors' memberships in those groups are soft-deleted as
        /// well. Nominated forms and email-me-later rows tied to the same id are reset to
        /// uncompleted.
        /// </summary>
        public async Task<bool> SetLegacyMPDataDraft(Guid id, Guid userId, bool isAllocation)
        {

            // The table variable must be filled by the first UPDATE before the membership UPDATE
            // joins to it, so the statement order matters.
            const string sql = @"
DECLARE @UpdatedRows TABLE 
(
    MentorId UNIQUEIDENTIFIER,
    GroupId UNIQUEIDENTIFIER
);

UPDATE [dbo].[tbl_StudentMentorLink]
   SET
      [DeletedOn] = GETDATE(), 
      [DeletedBy] = @userId
OUTPUT 
    INSERTED.MentorId, 
    INSERTED.GroupId
INTO 
    @UpdatedRows
WHERE ResponseUniqueIdentifier = @id;

IF @isAllocation = 1
BEGIN
  UPDATE ef_OrganisationUser
   SET 
      DeletedOn = GETDATE(),
      DeletedBy = @userId
FROM 
    ef_OrganisationUser OU
JOIN 
    @UpdatedRows UR ON OU.UserId = UR.MentorId AND OU.OrganisationId = UR.GroupId 
END

UPDATE [dbo].[ef_NominatedAssessorForms]
   SET
      [CompletedOn] = NULL
WHERE FormId = @id;

UPDATE [dbo].[ef_EmailMeForLaterResponse]
   SET
      [Completed] = 0, [CompletedOn] = NULL
WHERE ResponseUniqueIdentifier = @id;";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                await connection.ExecuteAsync(sql, new { id, userId, isAllocation });

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem setting nominated assessor form to draft for id {id}");
                throw;
            }
        }
        
        /// <summary>
        /// Practice Assessor sorts before Practice Supervisor, so when both live links exist the
        /// stronger role is returned; null when neither exists. TOP 1 guarantees the single-row
        /// read never sees more than one row.
        /// </summary>
        public async Task<string> GetAssessorRelationship(string assessorId, string userId)
        {
            const string sql = @"
SELECT TOP 1 [Role]
FROM tbl_StudentMentorLink
WHERE [MentorId] = @assessorId
  AND [UserId] = @userId
  AND [DeletedOn] IS NULL
  AND ([Role] = 'Practice Supervisor' OR [Role] = 'Practice Assessor')
ORDER BY CASE [Role]
           WHEN 'Practice Assessor' THEN 1
           WHEN 'Practice Supervisor' THEN 2
         END;";

            try
            {
                var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
                await using var connection = new SqlConnection(connectionString);
                
                return await connection.QuerySingleOrDefaultAsync<string>(sql, new { assessorId, userId });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem getting assessor bool for id {assessorId}");
                throw;
            }
        }
    }
}
