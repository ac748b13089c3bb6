/*
 * Writes progress-tracker data into SQL Server by two routes. Each single-item create, and the
 * tracker update, makes one stored-procedure call, reads its outcome from a string output
 * parameter and turns it into an OperationResult; any exception is logged and returned as a failed
 * result, not thrown. List overloads first bulk-copy rows into a matching *Raw staging table, then
 * move them into the live tables with a SQL batch: a cursor that replays the single-item
 * procedure, a joined INSERT, or a MERGE. These list overloads log and rethrow. Every step opens
 * its own connection, so staging, merging and truncating are separate units of work, and a staging
 * table keeps its rows between calls until some step truncates it.
 */
using Dapper;
using Microsoft.Extensions.Logging;
using System.Data.SqlClient;
using System.Data;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services
{
    /// <summary>
    /// One class implements the create and update contracts for trackers, marks, evidence, rubrics,
    /// comments and comment channels. ConnectionString, Logger and ResultParamName are not declared
    /// here and come from BaseDataService; every stored-procedure method depends on all three.
    /// CreateAsync is overloaded by argument type, so passing a List&lt;T&gt; selects the staged
    /// bulk route and passing a single item selects the per-item procedure route.
    /// </summary>
    public class ProgressTrackerDataService : BaseDataService, ICreateData<AssignedProgressTracker>, ICreateData<Mark>, ICreateData<Evidence>, ICreateData<Rubric>, IHandleProgressTrackers, IUpdateData<AssignedProgressTracker>, IUpdateData<Rubric>, ICreateData<Comment>, ICreateData<CommentChannel>, ICreateData<CommentChannelRole>
    {

        /// <summary>
        /// Entity-kind labels passed to each OperationResult so results can be told apart by kind.
        /// The comment, comment channel and comment channel role methods all pass the comment
        /// label.
        /// </summary>
        private const string MarkEntityType = "Mark";
        private const string RubricEntityType = "Rubric";
        private const string CommentEntityType = "Comment";
        private const string EvidenceEntityType = "Evidence";
        private const string ProgressTrackerEntityType = "ProgressTracker";

        /// <summary>
        /// Holds no state of its own. Each method builds a fresh connection from the inherited
        /// connection string on every call.
        /// </summary>
        public ProgressTrackerDataService(EtlConfiguration config, ILogger<ProgressTrackerDataService> logger) : base(config, logger)
        {
        }

        /// <summary>
        /// Creates an assignment through CreateAssignment in one call. Scalar fields go as plain
        /// parameters and each id list goes as a TVP_Id table-valued parameter. The call succeeds
        /// only when the output parameter comes back equal to "Success"; any other value is
        /// returned as the failure message.
        /// </summary>
        public async Task<OperationResult> CreateAsync(AssignedProgressTracker assignedProgressTracker)
        {
            try
            {
                // The connection is scoped to this one call, and Dapper opens it on demand for the
                // command.
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@Id", assignedProgressTracker.Id);
                    parameters.Add("@Name", assignedProgressTracker.Name);
                    parameters.Add("@Description", assignedProgressTracker.Description);
                    parameters.Add("@FrameworkId ", assignedProgressTracker.FrameworkId);
                    parameters.Add("@GradingSchemeId", assignedProgressTracker.GradingSchemeId);
                    parameters.Add("@CreatedBy", assignedProgressTracker.CreatedBy);
                    parameters.Add("@CreatedOn", assignedProgressTracker.CreatedOn);
                    // When DeploymentRules is null, the null-conditional sends both content dates
                    // as null instead of throwing.
                    parameters.Add("@ContentStartDate", assignedProgressTracker.DeploymentRules?.ContentStartDate);
                    parameters.Add("@ContentEndDate", assignedProgressTracker.DeploymentRules?.ContentEndDate);
                    parameters.Add("@OnlyShowToUserWhenCompleted", assignedProgressTracker.OnlyShowToUserWhenCompleted);
                    // Read permissions are flattened into a one-column id table. The type name
                    // TVP_Id must match a user-defined table type in the database, and every id
                    // list below reuses that same type.
                    parameters.Add("@OrganisationIds", assignedProgressTracker.ToReadPermissionsDataTable().AsTableValuedParameter("TVP_Id"));

                    parameters.Add("@UsersCompleted", assignedProgressTracker.ToUsersCompletedDataTable().AsTableValuedParameter("TVP_Id"));

                    // Sample fields: without a sampledRequest, the name and both counts go as null
                    // through the null-conditional.
                    parameters.Add("@IsSampledAssignment", assignedProgressTracker.isSampledAssignment);
                    parameters.Add("@SampleName", assignedProgressTracker.sampledRequest?.SampleName);
                    parameters.Add("@UserCount", assignedProgressTracker.sampledRequest?.UserCount);
                    parameters.Add("@CompetencyCount", assignedProgressTracker.sampledRequest?.CompetencyCount);
                    // When sampledRequest is null, each id list falls back to GetEmptyIdDataTable.
                    // Every table-valued parameter is therefore always supplied, either filled or
                    // as an empty table of the same TVP_Id shape.
                    parameters.Add("@AccessorIds", (assignedProgressTracker.sampledRequest != null ? assignedProgressTracker.sampledRequest.ToAccessorIdsDataTable() : assignedProgressTracker.GetEmptyIdDataTable()).AsTableValuedParameter("TVP_Id"));
                    parameters.Add("@AssigneeIds", (assignedProgressTracker.sampledRequest != null ? assignedProgressTracker.sampledRequest.ToAssigneeIdsDataTable() : assignedProgressTracker.GetEmptyIdDataTable()).AsTableValuedParameter("TVP_Id"));
                    parameters.Add("@AssessorIds", (assignedProgressTracker.sampledRequest != null ? assignedProgressTracker.sampledRequest.ToAssessorIdsDataTable() : assignedProgressTracker.GetEmptyIdDataTable()).AsTableValuedParameter("TVP_Id"));
                    parameters.Add("@ContributorIds", (assignedProgressTracker.sampledRequest != null ? assignedProgressTracker.sampledRequest.ToContributorIdsDataTable() : assignedProgressTracker.GetEmptyIdDataTable()).AsTableValuedParameter("TVP_Id"));
                    // DetailIds is built from the tracker itself, not from sampledRequest, but the
                    // choice between filled and empty still depends on whether sampledRequest is
                    // set. A tracker without a sample sends an empty detail list.
                    parameters.Add("@DetailIds", (assignedProgressTracker.sampledRequest != null ? assignedProgressTracker.ToDetailIdsDataTable() : assignedProgressTracker.GetEmptyIdDataTable()).AsTableValuedParameter("TVP_Id"));

                    // The procedure writes its outcome text into this output parameter. At most
                    // 200 characters are reserved for it.
                    parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    // The returned scalar is ignored; only the output parameter decides success.
                    // Dapper fills output values once the command completes, so the Get below must
                    // follow this await. The timeout is 3000 seconds, compared with 120 for single
                    // marks and comments.
                    await connection.ExecuteScalarAsync<int>("CreateAssignment", parameters, commandType: CommandType.StoredProcedure, commandTimeout: 3000);

                    string result = parameters.Get<string>(ResultParamName);

                    // The comparison is an exact, case-sensitive string match. For example,
                    // "success" or "Success " with a trailing space takes the failure branch and
                    // is returned as the message.
                    if (result == "Success")
                    {
                        return new OperationResult(true, assignedProgressTracker.Id, ProgressTrackerEntityType, Logger);
                    }
                    else
                    {
                        return new OperationResult(false, result, assignedProgressTracker.Id, ProgressTrackerEntityType, Logger);
                    };
                }
            }
            catch (Exception e)
            {
                // The exception is logged and converted into a failed result carrying e.Message,
                // so it never reaches the caller.
                Logger.LogError(e, $"Problem creating a progress tracker with ID " + assignedProgressTracker.Id);
                return new OperationResult(false, e.Message, assignedProgressTracker.Id, ProgressTrackerEntityType, Logger);
            }
        }

        /// <summary>
        /// Sends only Id, Name, Description and the read-permission ids to UpdateAssignment. Dates,
        /// framework, grading scheme, completion and sampling fields on the object are not passed,
        /// so changes to them are not written by this call.
        /// </summary>
        public async Task<OperationResult> UpdateAsync(AssignedProgressTracker assignedProgressTracker)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@Id", assignedProgressTracker.Id);
                    parameters.Add("@Name", assignedProgressTracker.Name);
                    parameters.Add("@Description", assignedProgressTracker.Description);

                    parameters.Add("@OrganisationIds", assignedProgressTracker.ToReadPermissionsDataTable().AsTableValuedParameter("TVP_Id"));

                    parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    // Same outcome handling as the create: the scalar is discarded and only the
                    // output parameter decides success, here with the same 3000-second timeout.
                    await connection.ExecuteScalarAsync<int>("UpdateAssignment", parameters, commandType: CommandType.StoredProcedure, commandTimeout: 3000);

                    string result = parameters.Get<string>(ResultParamName);

                    if (result == "Success")
                    {
                        return new OperationResult(true, assignedProgressTracker.Id, ProgressTrackerEntityType, Logger);
                    }
                    else
                    {
                        return new OperationResult(false, result, assignedProgressTracker.Id, ProgressTrackerEntityType, Logger);
                    };
                }
            }
            catch (Exception e)
            {
                // As in the create, failures are logged and returned rather than rethrown.
                Logger.LogError(e, $"Problem updating a progress tracker with ID " + assignedProgressTracker.Id);
                return new OperationResult(false, e.Message, assignedProgressTracker.Id, ProgressTrackerEntityType, Logger);
            }
        }

        public async Task<OperationResult> CreateAsync(Mark mark)
        {
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@Id", mark.Id);
                parameters.Add("@ValueText", mark.ValueText);
                parameters.Add("@UserForId", mark.WhoForId);
                parameters.Add("@UserById", mark.CreatedBy);
                parameters.Add("@DetailsId", mark.DetailId);
                parameters.Add("@GradingSchemeId", mark.GradingSchemeId);
                // CreatedOn is used when set. CreatedOnDate is sent only when CreatedOn is null,
                // so a mark with both values set sends CreatedOn.
                parameters.Add("@CreatedOn", mark.CreatedOn ?? mark.CreatedOnDate);
                parameters.Add("@IsLatest", mark.isLatest);
                parameters.Add("@IsRetracted", mark.isRetracted);
                parameters.Add("@RetractReason", mark.RetractReason);
                parameters.Add("@RetractedDate", mark.RetractedDate);
                parameters.Add("@RetractedById", mark.RetractedById);
                parameters.Add("@IsProposed", mark.IsProposed);
                parameters.Add("@AcceptedReason", mark.AcceptedReason);
                parameters.Add("@AcceptedDate", mark.AcceptedDate);
                parameters.Add("@AcceptedById", mark.AcceptedById);
                parameters.Add("@IsRejected", mark.IsRejected);
                parameters.Add("@RejectedReason", mark.RejectReason);
                parameters.Add("@RejectedDate", mark.RejectedDate);
                parameters.Add("@RejectedById", mark.RejectedById);
                parameters.Add("@Reason", mark.Reason);

                // Added after the inputs so the procedure can report its outcome text. Success is
                // again judged by the exact "Success" string.
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                // Parameters are built before the connection exists. Dapper opens the closed
                // connection for the call, and the using block disposes it.
                using (var connection = new SqlConnection(ConnectionString))
                {
                    await connection.ExecuteAsync("CreateMark", parameters, commandType: CommandType.StoredProcedure, commandTimeout: 120);

                    string result = parameters.Get<string>(ResultParamName);

                    if (result == "Success")
                    {
                        return new OperationResult(true, mark.Id, MarkEntityType, Logger);
                    }
                    else
                    {
                        return new OperationResult(false, result, mark.Id, MarkEntityType, Logger);
                    };
                }
            }
            catch (Exception e)
            {
                // Exceptions from parameter building or the call are caught here and returned as a
                // failed mark result with e.Message.
                Logger.LogError(e, $"Problem creating a mark with ID " + mark.Id);
                return new OperationResult(false, e.Message, mark.Id, MarkEntityType, Logger);
            }
        }

        public async Task<OperationResult> CreateAsync(Evidence evidence)
        {
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@Id", evidence.Id);
                parameters.Add("@UserForId", evidence.WhoForId);
                parameters.Add("@UserById", evidence.CreatedBy);
                parameters.Add("@FrameworkBranchId", evidence.DetailId);
                parameters.Add("@Title", evidence.Title);
                parameters.Add("@Summary", evidence.Summary);
                parameters.Add("@SourceId", evidence.SourceId);
                parameters.Add("@SourceSystem", evidence.SourceSystem);
                parameters.Add("@SubType", evidence.SubType);
                parameters.Add("@HasBeenMarked", evidence.HasBeenMarked);

                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                using (var connection = new SqlConnection(ConnectionString))
                {
                    await connection.ExecuteAsync("CreateEvidence", parameters, commandType: CommandType.StoredProcedure, commandTimeout: 120);

                    string result = parameters.Get<string>(ResultParamName);

                    if (result == "Success")
                    {
                        return new OperationResult(true, evidence.Id, EvidenceEntityType, Logger);
                    }
                    else
                    {
                        return new OperationResult(false, result, evidence.Id, EvidenceEntityType, Logger);
                    };
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating evidence with ID " + evidence.Id);
                return new OperationResult(false, e.Message, evidence.Id, EvidenceEntityType, Logger);
            }
        }

        /// <summary>
        /// Stages the list into EvidenceRaw, then in one batch copies the rows that resolve into
        /// Evidence and empties the staging table. A second query then recomputes evidence counts
        /// per assignment detail. EvidenceRaw is not truncated before the bulk copy, so rows left
        /// by an earlier call that failed before its TRUNCATE are processed again with this batch.
        /// </summary>
        public async Task CreateAsync(List<Evidence> evidences)
        {
            try
            {
                // Runs synchronously on its own connection and commits the staged rows before the
                // insert below reads them.
                BulkCopyEvidence(evidences);

                // A raw row is inserted only if both its user-for and user-by ids match [User]
                // rows outside the tenant id named in the joins, and its FrameworkBranchId matches
                // a BranchId. Rows failing any join are dropped without notice but are still
                // removed by the TRUNCATE. TenantId is taken from the creating user through
                // dbo.GetTenantForUser. Ids already present in Evidence are not filtered out here.
                string sql = @"
                INSERT INTO Evidence
		            (
			            Id,
			            UserForKey,
			            UserByKey,
			            FrameworkBranchKey,
			            Title,
			            Summary,
			            TenantId,
			            SourceId,
			            SourceSystem,
			            SubType,
			            HasBeenMarked,
						CreatedOn
		            )
		        SELECT
						err.Id,
			            userfor.UserKey,
			            userby.UserKey,
						fb.FrameworkBranchKey,
						err.Title,
						err.Summary,
						dbo.GetTenantForUser(err.UserById),
						err.SourceId,
						err.SourceSystem,
						err.SubType,
						err.HasBeenMarked,
						err.CreatedOn
		            FROM 
			            EvidenceRaw err
					JOIN
					    [User] userfor ON err.UserForId=userfor.Id AND userfor.TenantId <> 'BEE52FE6-5CE6-E311-8CFE-78E3B597545B'
				    JOIN
					    [User] userby ON err.UserById=userby.Id AND userby.TenantId <> 'BEE52FE6-5CE6-E311-8CFE-78E3B597545B'
					JOIN
						[FrameworkBranch] fb ON err.FrameworkBranchId=fb.BranchId
                TRUNCATE TABLE EvidenceRaw

                ";

                using (var connection = new SqlConnection(ConnectionString))
                {

                    // One command carries both the INSERT and the TRUNCATE. No rows are expected
                    // back, and the 9000-second timeout covers the whole batch.
                    await connection.QueryAsync(sql, commandTimeout: 9000);

                    // Recomputes NumMappedEvidenceItems from the whole Evidence table, not only
                    // this batch, grouped by assignment, framework branch and user. An item counts
                    // when CreatedOn is strictly after ContentStartDate if that is set, and
                    // strictly before ContentEndDate if that is set; when both are null every item
                    // counts. Example: with only ContentEndDate set, items created earlier count,
                    // and one created exactly at that moment does not. AssignmentDetailsUser rows
                    // with no counted evidence find no match in the join, so their previous value
                    // stays.
                    await connection.QueryAsync(@"
                        UPDATE adu
                        SET adu.NumMappedEvidenceItems = numEvidence
                        FROM AssignmentDetailsUser adu
                        INNER JOIN (
	                        SELECT distinct assg.AssignmentKey, assg.ContentStartDate, assg.ContentEndDate, ev.FrameworkBranchKey, ev.UserForKey, COUNT(*) AS numEvidence 
		                    FROM Evidence ev
		                    INNER JOIN AssignmentDetailsUser adu on adu.FrameworkBranchKey = ev.FrameworkBranchKey and adu.UserKey = ev.UserForKey
		                    INNER JOIN Assignment assg on assg.AssignmentKey = adu.AssignmentKey
		                    WHERE
		                    (
			                    --ContentStartDate could be there whilst end date is not
			                    (
				                    assg.ContentStartDate IS NOT NULL
				                    AND 
				                    (
					                    --ContentStartDate is present
					                    (
						                    ev.CreatedOn > assg.ContentStartDate
				
						                    AND 
						                    (
							                    --ContentEndDate is present too
							                    assg.ContentEndDate IS NOT NULL
								                    AND 
								                    (
									                    ev.CreatedOn < assg.ContentEndDate
								                    )

							                    --ContentEndDate not present (but startdate is)
							                    OR assg.ContentEndDate IS NULL
						                    )
					                    )
				                    )
			                    )

			                    OR

			                    --ContentEndDate could be there whilst start date is not
			                    (
				                    assg.ContentEndDate IS NOT NULL
				                    AND 
				                    (
					                    --ContentEndDate is present
					                    (
						                    ev.CreatedOn < assg.ContentEndDate
				
						                    AND 
						                    (
							                    --ContentStartDate is present too
							                    assg.ContentStartDate IS NOT NULL
								                    AND 
								                    (
									                    ev.CreatedOn > assg.ContentStartDate
								                    )

							                    --ContentStartDate not present (but enddate is)
							                    OR assg.ContentStartDate IS NULL
						                    )
					                    )
				                    )
			                    )
				
			                    --CourseStartDate AND ContentEndDate both not present
			                    OR 
			                    (
				                    assg.ContentStartDate IS NULL AND assg.ContentEndDate IS NULL
			                    )
		                    )

		                    GROUP BY assg.AssignmentKey, assg.ContentStartDate, assg.ContentEndDate, ev.FrameworkBranchKey, ev.UserForKey
		                    --order by numEvidence desc
	                    )
	                    sourceTable ON sourceTable.FrameworkBranchKey = adu.FrameworkBranchKey and sourceTable.UserForKey = adu.UserKey and sourceTable.AssignmentKey = adu.AssignmentKey", commandTimeout: 9000);
                }
            }
            catch (Exception e)
            {
                // Logged and rethrown, unlike the single-item overloads. The catch covers the bulk
                // copy as well as both queries.
                Logger.LogError($"Problem creating marks - Exception {e}");
                throw;
            }

        }

        /// <summary>
        /// Creates one rubric through CreateRubric. The named parameters here follow the same order
        /// as the positional EXECUTE in the cursor batch, which binds by the procedure's declared
        /// order.
        /// </summary>
        public async Task<OperationResult> CreateAsync(Rubric rubric)
        {
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@Id", rubric.Id);
                parameters.Add("@CreatedBy", rubric.CreatedBy);
                parameters.Add("@TargetGradingSchemeValueId", rubric.TargetGradingSchemeValueId);
                parameters.Add("@FrameworkId", rubric.FrameworkId);
                parameters.Add("@FrameworkBranchId", rubric.FrameworkBranchId);
                parameters.Add("@TenantId", rubric.TenantId);

                // The output parameter is read back after the call, and only the exact "Success"
                // string counts as success.
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                using (var connection = new SqlConnection(ConnectionString))
                {
                    await connection.ExecuteAsync("CreateRubric", parameters, commandType: CommandType.StoredProcedure, commandTimeout: 120);

                    string result = parameters.Get<string>(ResultParamName);

                    if (result == "Success")
                    {
                        return new OperationResult(true, rubric.Id, RubricEntityType, Logger);
                    }
                    else
                    {
                        return new OperationResult(false, result, rubric.Id, RubricEntityType, Logger);
                    };
                }
            }
            catch (Exception e)
            {
                // Logged and returned as a failed rubric result; the caller receives e.Message
                // rather than an exception.
                Logger.LogError(e, $"Problem creating a rubric with ID " + rubric.Id);
                return new OperationResult(false, e.Message, rubric.Id, RubricEntityType, Logger);
            }
        }

        public Task<OperationResult> UpdateAsync(Rubric rubric)
        {
            return Task.FromResult(new OperationResult(true, rubric.Id, RubricEntityType, Logger));
        }

        /// <summary>
        /// The outcome of each cursor call is not returned. The only report is the exception, logged
        /// and rethrown, if the whole batch throws.
        /// </summary>
        public async Task CreateAsync(List<Rubric> rubrics)
        {
            try
            {
                // Stages into RubricRaw without truncating first. The batch below clears the table
                // only after the cursor loop, so the table is empty at the start only if the
                // previous batch reached its TRUNCATE.
                BulkCopyRubrics(rubrics);

                // The cursor selects no GradingSchemeId although it is staged, and has no ORDER
                // BY, so rubrics are created in whatever order the server returns them. EXECUTE
                // arguments are positional and bind to CreateRubric's parameters by declared
                // position, so the order of the list decides where each value lands, not the
                // variable names.
                string sql = @"DECLARE @Id NVARCHAR(50);
                DECLARE @CreatedById NVARCHAR(50);
                DECLARE @FrameworkId NVARCHAR(50);
                DECLARE @FrameworkBranchId NVARCHAR(50);
                DECLARE @GradingSchemeId NVARCHAR(50);
                DECLARE @TargetGradingSchemeValueId NVARCHAR(50);
                DECLARE @TenantId NVARCHAR(50);

                DECLARE CUR_Rubrics CURSOR FAST_FORWARD FOR
                SELECT Id, CreatedById, FrameworkId, FrameworkBranchId, TargetGradingSchemeValueId, TenantId
	                FROM  [dbo].[RubricRaw] 

                OPEN CUR_Rubrics
                FETCH NEXT FROM CUR_Rubrics INTO @Id, @CreatedById, @FrameworkId, @FrameworkBranchId, @TargetGradingSchemeValueId, @TenantId

                WHILE @@FETCH_STATUS = 0
                BEGIN
                EXECUTE CreateRubric @Id, @CreatedById, @TargetGradingSchemeValueId, @FrameworkId, @FrameworkBranchId, @TenantId

                FETCH NEXT FROM CUR_Rubrics INTO @Id, @CreatedById, @FrameworkId, @FrameworkBranchId, @TargetGradingSchemeValueId, @TenantId
                END

                CLOSE CUR_Rubrics
                DEALLOCATE CUR_Rubrics
                TRUNCATE TABLE RubricRaw";

                using (var connection = new SqlConnection(ConnectionString))
                {
                    // The whole cursor loop is one command, so this timeout bounds the entire
                    // batch, not each rubric.
                    await connection.QueryAsync(sql, commandTimeout: 4500);
                }
            }
            catch (Exception e)
            {
                // The rubric batch reports failures only through this log entry and the rethrown
                // exception.
                Logger.LogError($"Problem creating rubrics - Exception {e}");
                throw;
            }
        }

        /// <summary>
        /// Stages marks into MarkRaw, replays each row through CreateMark in a server-side cursor,
        /// then truncates the staging table. Per-mark outcomes are not collected; only a thrown
        /// exception is reported.
        /// </summary>
        public async Task CreateAsync(List<Mark> marks)
        {
            try
            {
                // MarkRaw is not cleared first. It is empty only if the previous batch reached its
                // final TRUNCATE.
                BulkCopyMarks(marks);

                // The cursor orders by CreatedOn, so CreateMark runs oldest first; marks with
                // equal CreatedOn have no fixed order among themselves. EXECUTE passes arguments
                // by position in the same order as the single-mark parameters. Adding a procedure
                // parameter therefore means updating the DECLAREs, the SELECT, both FETCH lists
                // and the EXECUTE together.
                string sql = @"DECLARE @Id NVARCHAR(50);
                DECLARE @ValueText NVARCHAR(max);
                DECLARE @WhoForId NVARCHAR(50);
                DECLARE @CreatedBy NVARCHAR(50);
                DECLARE @DetailId NVARCHAR(50);
                DECLARE @GradingSchemeId NVARCHAR(50);
                DECLARE @CreatedOn DateTimeOffset;
                DECLARE @IsLatest bit;
                DECLARE @IsRetracted bit;
                DECLARE @RetractReason NVARCHAR(max);
                DECLARE @RetractedDate DATETIME;
                DECLARE @RetractedById NVARCHAR(50);
                DECLARE @IsProposed bit;
                DECLARE @AcceptedReason NVARCHAR(max);
                DECLARE @AcceptedDate DATETIME;
                DECLARE @AcceptedById NVARCHAR(50);
                DECLARE @IsRejected bit;
                DECLARE @RejectedReason NVARCHAR(max);
                DECLARE @RejectedDate DATETIME;
                DECLARE @RejectedById NVARCHAR(50);
                DECLARE @Reason NVARCHAR(max);
                DECLARE @Result NVARCHAR(200);

            	DECLARE CUR_Marks CURSOR FAST_FORWARD FOR
		        SELECT Id, ValueText, WhoForId, CreatedBy, DetailId, GradingSchemeId, CreatedOn, isLatest, isRetracted, RetractReason, RetractedDate, RetractedById, IsProposed, AcceptedReason, AcceptedDate,
                AcceptedById, IsRejected, RejectedReason, RejectedDate, RejectedById,Reason
		        FROM  [dbo].[MarkRaw]
		        ORDER BY CreatedOn

		        OPEN CUR_Marks
		        FETCH NEXT FROM CUR_Marks INTO @Id, @ValueText, @WhoForId, @CreatedBy, @DetailId, @GradingSchemeId, @CreatedOn, @IsLatest, @IsRetracted, @RetractReason, @RetractedDate, @RetractedById, @IsProposed,
                @AcceptedReason, @AcceptedDate, @AcceptedById, @IsRejected, @RejectedReason, @RejectedDate, @RejectedById,@Reason

		        WHILE @@FETCH_STATUS = 0
		        BEGIN
		        EXECUTE CreateMark @Id, @ValueText, @WhoForId, @CreatedBy, @DetailId, @GradingSchemeId, @CreatedOn, @IsLatest, @IsRetracted, @RetractReason, @RetractedDate, @RetractedById, @IsProposed,
                @AcceptedReason, @AcceptedDate, @AcceptedById, @IsRejected, @RejectedReason, @RejectedDate, @RejectedById,@Reason

		        FETCH NEXT FROM CUR_Marks INTO @Id, @ValueText, @WhoForId, @CreatedBy, @DetailId, @GradingSchemeId, @CreatedOn, @IsLatest, @IsRetracted, @RetractReason, @RetractedDate, @RetractedById, @IsProposed,
                @AcceptedReason, @AcceptedDate, @AcceptedById, @IsRejected, @RejectedReason, @RejectedDate, @RejectedById,@Reason
		        END


                CLOSE CUR_Marks
                DEALLOCATE CUR_Marks
                TRUNCATE TABLE MarkRaw";

                using (var connection = new SqlConnection(ConnectionString))
                {
                    // A single command spans every cursor iteration, which is why the timeout is
                    // 9000 seconds.
                    await connection.QueryAsync(sql, commandTimeout: 9000);
                }
            }
            catch (Exception e)
            {
                Logger.LogError($"Problem creating marks - Exception {e}");
                throw;
            }
        }

        public async Task<OperationResult> CreateAsync(Comment comment)
        {
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@Id", comment.Id);
                parameters.Add("@UserForId", comment.WhoForId);
                parameters.Add("@UserById", comment.CreatedBy);
                parameters.Add("@FrameworkBranchId", comment.WhatForDetailId);
                parameters.Add("@Text", comment.Text);
                parameters.Add("@IsInCommentChannel", comment.IsInCommentChannel);
                parameters.Add("@CommentChannelId", comment.CommentChannelId);
                parameters.Add("@Acknowledged", comment.Acknowledged);
                parameters.Add("@AcknowledgedById", comment.AcknowledgedById);
                parameters.Add("@AcknowledgedDate", comment.AcknowledgedDate);
                parameters.Add("@CreatedOn", comment.CreatedOn);
                parameters.Add("@Visibility", comment.Visibility);

                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                using (var connection = new SqlConnection(ConnectionString))
                {
                    await connection.ExecuteAsync("CreateComment", parameters, commandType: CommandType.StoredProcedure, commandTimeout: 120);

                    string result = parameters.Get<string>(ResultParamName);

                    // Same exact-match rule: any outcome text other than "Success" becomes the
                    // failure message.
                    if (result == "Success")
                    {
                        return new OperationResult(true, comment.Id, CommentEntityType, Logger);
                    }
                    else
                    {
                        return new OperationResult(false, result, comment.Id, CommentEntityType, Logger);
                    };
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a comment with ID " + comment.Id);
                return new OperationResult(false, e.Message, comment.Id, CommentEntityType, Logger);
            }
        }

        /// <summary>
        /// Creates the channel first, then one role row per distinct role id built from the
        /// channel's add, view and acknowledge lists. Role calls run one at a time and their
        /// results are discarded, so role failures do not change the value returned here. A
        /// non-success channel outcome does not stop the role calls, but an exception from the
        /// channel call skips them.
        /// </summary>
        public async Task<OperationResult> CreateAsync(CommentChannel commentChannel)
        {
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@Id", commentChannel.Id);
                parameters.Add("@Name", commentChannel.Name);
                parameters.Add("@Description", commentChannel.Description);
                parameters.Add("@TenantId", commentChannel.TenantId);
                parameters.Add("@CreatedOn", commentChannel.CreatedOn);

                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                using (var connection = new SqlConnection(ConnectionString))
                {
                    await connection.ExecuteAsync("CreateCommentChannel", parameters, commandType: CommandType.StoredProcedure, commandTimeout: 120);
                }

                // Built after the channel call so every role row carries this channel's Id and
                // tenant.
                var commentChannelRoles = BuildCommentChannelRoles(commentChannel);

                foreach (var commentChannelRole in commentChannelRoles)
                {
                    await CreateAsync(commentChannelRole);
                }

                // Read after the role loop. The value was set by the channel call; each role call
                // uses its own parameter set and cannot change it.
                string result = parameters.Get<string>(ResultParamName);

                if (result == "Success")
                {
                    return new OperationResult(true, commentChannel.Id, CommentEntityType, Logger);
                }
                else
                {
                    return new OperationResult(false, result, commentChannel.Id, CommentEntityType, Logger);
                };
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a comment channel with ID " + commentChannel.Id);
                return new OperationResult(false, e.Message, commentChannel.Id, CommentEntityType, Logger);
            }
        }

        /// <summary>
        /// Folds the three role-id lists into one CommentChannelRole per role id, setting each flag
        /// for every list the role appears in. Example: add [A], view [A, B], acknowledge [B] gives
        /// A with CanAdd and CanView, and B with CanView and CanAcknowledge. An id repeated within
        /// one list still yields one entry. Each lookup scans the list, so cost grows with the
        /// square of the role count. A null list throws at its foreach.
        /// </summary>
        private List<CommentChannelRole> BuildCommentChannelRoles(CommentChannel commentChannel)
        {
            var commentChannelRoles = new List<CommentChannelRole>();

            foreach(var role in commentChannel.AddRoleIds)
            {
                var existingItem = commentChannelRoles.FirstOrDefault(r => r.RoleId == role);
                if (existingItem == null)
                {
                    // A new entry sets only this list's flag; the other flags stay at their
                    // defaults until a later loop sets them. TenantId is stored as a string, and
                    // is null when the channel has no tenant.
                    commentChannelRoles.Add(new CommentChannelRole() { CanAdd = true, RoleId = role, CommentChannelId = commentChannel.Id, TenantId = commentChannel.TenantId?.ToString() });
                }
                else
                {
                    existingItem = commentChannelRoles.FirstOrDefault(r => r.RoleId == role);
                    existingItem.CanAdd = true;
                }
            }

            // Roles already added by the add loop keep CanAdd and gain CanView; unseen roles start
            // with CanView only.
            foreach (var role in commentChannel.ViewRoleIds)
            {
                var existingItem = commentChannelRoles.FirstOrDefault(r => r.RoleId == role);
                if (existingItem == null)
                {
                    commentChannelRoles.Add(new CommentChannelRole() { CanView = true, RoleId = role, CommentChannelId = commentChannel.Id, TenantId = commentChannel.TenantId?.ToString() });
                }
                else
                {
                    existingItem = commentChannelRoles.FirstOrDefault(r => r.RoleId == role);
                    existingItem.CanView = true;
                }
            }

            // Same pattern for acknowledgement: existing entries keep their earlier flags and gain
            // CanAcknowledge.
            foreach (var role in commentChannel.AcknowledgeRoleIds)
            {
                var existingItem = commentChannelRoles.FirstOrDefault(r => r.RoleId == role);
                if (existingItem == null)
                {
                    commentChannelRoles.Add(new CommentChannelRole() { CanAcknowledge = true, RoleId = role, CommentChannelId = commentChannel.Id, TenantId = commentChannel.TenantId?.ToString() });
                }
                else
                {
                    existingItem = commentChannelRoles.FirstOrDefault(r => r.RoleId == role);
                    existingItem.CanAcknowledge = true;
                }
            }

            return commentChannelRoles;
        }

        /// <summary>
        /// Writes one channel-role permission row through CreateCommentChannelRole. The result is
        /// keyed by RoleId, so results for the same role on different channels carry the same id.
        /// </summary>
        public async Task<OperationResult> CreateAsync(CommentChannelRole commentChannelRole)
        {
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@CommentChannelId", commentChannelRole.CommentChannelId);
                parameters.Add("@RoleId", commentChannelRole.RoleId);
                parameters.Add("@CanAdd", commentChannelRole.CanAdd);
                parameters.Add("@CanView", commentChannelRole.CanView);
                parameters.Add("@CanAcknowledge", commentChannelRole.CanAcknowledge);
                parameters.Add("@TenantId", commentChannelRole.TenantId);

                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                using (var connection = new SqlConnection(ConnectionString))
                {
                    await connection.ExecuteAsync("CreateCommentChannelRole", parameters, commandType: CommandType.StoredProcedure, commandTimeout: 120);

                    string result = parameters.Get<string>(ResultParamName);

                    if (result == "Success")
                    {
                        return new OperationResult(true, commentChannelRole.RoleId, CommentEntityType, Logger);
                    }
                    else
                    {
                        return new OperationResult(false, result, commentChannelRole.RoleId, CommentEntityType, Logger);
                    };
                }
            }
            catch (Exception e)
            {
                // Logged and returned with the role id; the channel method that calls this ignores
                // the returned result.
                Logger.LogError(e, $"Problem creating a comment channel role with role ID " + commentChannelRole.RoleId);
                return new OperationResult(false, e.Message, commentChannelRole.RoleId, CommentEntityType, Logger);
            }
        }

        /// <summary>
        /// Replaces the staged channel and role data, then merges channels before roles. This order
        /// is required: the role merge resolves CommentChannelKey by joining CommentChannels, so a
        /// channel new in this batch must be inserted first, or its staged roles are dropped by the
        /// join.
        /// </summary>
        public async Task CreateAsync(List<CommentChannel> commentChannels, List<CommentChannelRole> commentChannelRoles)
        {
            try
            {
                // Each bulk copy truncates its own staging table on a separate connection before
                // copying, so data from an earlier call does not mix into this one. The channel
                // copy also clears CommentsRaw.
                BulkCopyCommentChannels(commentChannels);
                BulkCopyCommentChannelRoles(commentChannelRoles);

                // Matches channels on tenant and Id. A matched row is updated only when Name,
                // Description or CreatedOn differ, and unmatched staged rows are inserted. There
                // is no delete clause, so channels absent from the batch stay in place, unlike
                // role rows in the next merge.
                string sql = @"
WITH cte as
(
    SELECT [CommentChannelKey]
        ,[Id]
        ,[Name]
        ,[Description]
        ,[TenantId]
        ,[CreatedOn]
  FROM [dbo].[CommentChannels]
)
MERGE cte as tgt
USING (
    SELECT
		[Id],
		[Name],
		[Description],
        [TenantId],
		[CreatedOn]
	FROM 
		[CommentChannelsRaw]
  ) as src 
ON (tgt.TenantId = src.TenantId AND tgt.Id = src.Id)
WHEN MATCHED 
AND (
	tgt.[Name] != src.[Name] OR
    tgt.[Description] != src.[Description] OR
    tgt.[CreatedOn] != src.[CreatedOn]
)
THEN
    UPDATE SET 
        [Name] = src.[Name]
        ,[Description] = src.[Description]
        ,[CreatedOn]= src.[CreatedOn]

WHEN NOT MATCHED BY TARGET THEN 
INSERT (
        [Id]
        ,[Name]
        ,[Description]
        ,[TenantId]
        ,[CreatedOn]       
    )
	VALUES ( 
        src.[Id]
        ,src.[Name]
		,src.[Description]
		,src.[TenantId]
        ,src.[CreatedOn]
    );

                ";

                using (var connection = new SqlConnection(ConnectionString))
                {
                    // Runs on its own connection and completes before the role merge starts, so
                    // the role merge sees channels inserted here.
                    await connection.QueryAsync(sql, commandTimeout: 9000);
                }

                // WHEN NOT MATCHED BY SOURCE deletes every channel-role row that is absent from
                // this batch. The batch must therefore carry the full set of role permissions, and
                // an empty list clears the table. Rows whose channel id or role id cannot be
                // resolved within the row's tenant are dropped by the inner joins, and their
                // existing permissions are then deleted.
                sql = @"

WITH cte as
(
    SELECT [CommentChannelRoleKey]
        ,[CommentChannelKey]
        ,[RoleKey]
        ,[CanAdd]
        ,[CanView]
        ,[CanAcknowledge]
  FROM [dbo].[CommentChannelRoles]
)
MERGE cte as tgt
USING (
   SELECT distinct
		channel.CommentChannelKey,
		role.RoleKey,
		raw.CanAdd,
		raw.CanView,
        raw.CanAcknowledge
	FROM 
		CommentChannelRolesRaw raw
	INNER JOIN
		[CommentChannels] channel ON raw.CommentChannelId = channel.Id AND raw.TenantId = channel.TenantId
	INNER JOIN
		[Role] role ON raw.RoleId = role.Id AND raw.TenantId = role.TenantId
  ) as src 
ON (tgt.CommentChannelKey = src.CommentChannelKey AND tgt.RoleKey = src.RoleKey)
WHEN MATCHED 
AND (
	tgt.[CanAdd] != src.[CanAdd] OR
    tgt.[CanView] != src.[CanView] OR
    tgt.[CanAcknowledge] != src.[CanAcknowledge]
)
THEN
    UPDATE SET 
        [CanAdd] = src.[CanAdd]
        ,[CanView] = src.[CanView]
        ,[CanAcknowledge]= src.[CanAcknowledge]

WHEN NOT MATCHED BY TARGET THEN 
INSERT (
        [CommentChannelKey]
        ,[RoleKey]
        ,[CanAdd]
        ,[CanView]
        ,[CanAcknowledge]       
    )
	VALUES ( 
        src.[CommentChannelKey]
        ,src.[RoleKey]
		,src.[CanAdd]
		,src.[CanView]
        ,src.[CanAcknowledge]
    )

WHEN NOT MATCHED BY SOURCE THEN DELETE;

                ";

                // SELECT distinct removes only rows that are identical in every column. Two staged
                // rows for the same channel and role with different flags both reach the MERGE.
                using (var connection = new SqlConnection(ConnectionString))
                {
                    await connection.QueryAsync(sql, commandTimeout: 9000);
                }
            }
            catch (Exception e)
            {
                // Logged and rethrown. A failure in the role merge does not undo the channel
                // merge, which has already completed on its own connection.
                Logger.LogError($"Problem creating comment channels - Exception {e}");
                throw;
            }

        }

        /// <summary>
        /// Stages comments into CommentsRaw and merges them into Comments. CommentsRaw is not
        /// truncated on this path; only the comment-channel bulk copy clears it. Comments staged by
        /// earlier calls are therefore merged again with each later batch until that runs.
        /// </summary>
        public async Task CreateAsync(List<Comment> comments)
        {
            try
            {
                BulkCopyComments(comments);

                // A comment is kept only if its framework branch, user-for and user-by ids all
                // resolve within its tenant, and that user has an AssignmentDetailsUser row for
                // that branch. The acknowledger and channel use outer joins, so an unknown id
                // leaves that key null instead of dropping the row. distinct collapses the copies
                // produced when a user holds the branch under several assignments.
                string sql = @"
WITH cte as
(
    SELECT
        Id,
		UserForId,
		UserForKey,
		UserById,
		UserByKey,
		FrameworkBranchKey,
		Text,
		TenantId,
        IsInCommentChannel,
		CommentChannelKey,
		Acknowledged,
		AcknowledgedById,
        AcknowledgedByUserKey,
		AcknowledgedDate,
        CreatedOn,
        Visibility
  FROM [dbo].[Comments]
)
MERGE cte as tgt
USING (
    SELECT distinct 
        raw.Id,
        raw.UserForId,
        adu.UserKey UserForUserKey,
        raw.UserById,
        userby.UserKey UserByUserKey,
		fb.FrameworkBranchKey,
		raw.Text,
		raw.TenantId,
        raw.IsInCommentChannel,
		channel.CommentChannelKey,
		raw.Acknowledged,
		raw.AcknowledgedById,
        acknowledgedby.UserKey AcknowledgedByUserKey,
		raw.AcknowledgedDate,
		raw.CreatedOn,
        raw.Visibility
    FROM 
        CommentsRaw raw
		INNER JOIN
			[FrameworkBranch] fb ON raw.FrameworkBranchId = fb.BranchId and fb.TenantId = raw.TenantId
		INNER JOIN
			[User] userfor ON raw.UserForId = userfor.Id and raw.TenantId = userfor.TenantId
		INNER JOIN 
			AssignmentDetailsUser adu on adu.FrameworkBranchKey = fb.FrameworkBranchKey and adu.UserKey = userfor.UserKey and adu.TenantId = raw.TenantId
		INNER JOIN
			[User] userby ON raw.UserById = userby.Id and raw.TenantId = userby.TenantId
		LEFT OUTER JOIN
			[User] acknowledgedby ON raw.AcknowledgedById = acknowledgedby.Id  and raw.TenantId = acknowledgedby.TenantId
		LEFT OUTER JOIN 
			[CommentChannels] channel on channel.Id = raw.CommentChannelId and raw.TenantId = channel.TenantId

  ) as src 
ON (tgt.Id = src.Id AND tgt.TenantId = src.TenantId AND tgt.FrameworkBranchKey = src.FrameworkBranchKey AND tgt.UserById = src.UserById AND tgt.CommentChannelKey = src.CommentChannelKey)
WHEN MATCHED 
AND (
	tgt.[UserForId] != src.[UserForId] OR
    tgt.[UserById] != src.[UserById] OR 
    tgt.[FrameworkBranchKey] != src.[FrameworkBranchKey] OR 
    tgt.[Text] != src.[Text] OR 
    tgt.[IsInCommentChannel] != src.[IsInCommentChannel] OR 
    tgt.[Acknowledged] != src.[Acknowledged] OR 
    tgt.[AcknowledgedById] != src.[AcknowledgedById] OR 
    tgt.[AcknowledgedDate] != src.[AcknowledgedDate] OR 
    tgt.[CreatedOn] != src.[CreatedOn] OR 
    tgt.[Visibility] != src.[Visibility]
)
THEN
    UPDATE SET 
        [UserForId] = src.[UserForId]
        ,[UserForKey] = src.[UserForUserKey]
        ,[UserById] = src.[UserById]
        ,[UserByKey] = src.[UserByUserKey]
        ,[FrameworkBranchKey] = src.[FrameworkBranchKey]
        ,[Text] = src.[Text]
        ,[IsInCommentChannel] = src.[IsInCommentChannel]
        ,[CommentChannelKey] = src.[CommentChannelKey]
        ,[Acknowledged] = src.[Acknowledged]
        ,[AcknowledgedById] = src.[AcknowledgedById] 
        ,[AcknowledgedByUserKey] = src.[AcknowledgedByUserKey] 
        ,[AcknowledgedDate] = src.[AcknowledgedDate]
        ,[CreatedOn] = src.[CreatedOn]
        ,[Visibility] = src.[Visibility]

WHEN NOT MATCHED BY TARGET THEN 
INSERT (
        Id,
		UserForId,
		UserForKey,
		UserById,
		UserByKey,
		FrameworkBranchKey,
		Text,
		TenantId,
        IsInCommentChannel,
		CommentChannelKey,
		Acknowledged,
		AcknowledgedById,
        AcknowledgedByUserKey,
		AcknowledgedDate,
        CreatedOn,
        Visibility     
    )
	VALUES ( 
        src.[Id]
        ,src.[UserForId]
		,src.UserForUserKey
		,src.[UserById]
        ,src.[UserByUserKey]
        ,src.[FrameworkBranchKey]
        ,src.[Text]
        ,CAST(src.[TenantId] as uniqueidentifier)
        ,src.[IsInCommentChannel]
        ,src.[CommentChannelKey]
        ,src.[Acknowledged]
        ,src.[AcknowledgedById]
        ,src.[AcknowledgedByUserKey]
        ,src.[AcknowledgedDate]
        ,src.[CreatedOn]
        ,src.[Visibility]
    );

                ";

                // The merge matches on Id plus tenant, branch key, creator id and channel key. It
                // updates only when a compared column differs and never deletes. The insert casts
                // TenantId to uniqueidentifier, so staged tenant strings must parse as GUIDs or
                // the statement fails.
                using (var connection = new SqlConnection(ConnectionString))
                {
                    await connection.QueryAsync(sql, commandTimeout: 9000);
                }
            }
            catch (Exception e)
            {
                // Logged and rethrown, so failures in the bulk copy or the merge reach the caller.
                Logger.LogError($"Problem creating comments - Exception {e}");
                throw;
            }
        }

        /// <summary>
        /// Maps model property names to RubricRaw columns: CreatedBy goes into CreatedById, and the
        /// string TenantIdString fills TenantId. Every source name must exist in the DataTable from
        /// ToDataTable, or WriteToServer throws. The copy opens its own connection, runs outside
        /// any transaction and allows 3600 seconds.
        /// </summary>
        private void BulkCopyRubrics(List<Rubric> rubrics)
        {
            using (var sqlBlkCopy = new SqlBulkCopy(ConnectionString))
            {
                sqlBlkCopy.BulkCopyTimeout = 3_600;
                sqlBlkCopy.DestinationTableName = "RubricRaw";

                sqlBlkCopy.ColumnMappings.Add("Id", "Id");
                sqlBlkCopy.ColumnMappings.Add("CreatedBy", "CreatedById");
                sqlBlkCopy.ColumnMappings.Add("FrameworkId", "FrameworkId");
                sqlBlkCopy.ColumnMappings.Add("FrameworkBranchId", "FrameworkBranchId");
                sqlBlkCopy.ColumnMappings.Add("GradingSchemeId", "GradingSchemeId");
                sqlBlkCopy.ColumnMappings.Add("TargetGradingSchemeValueId", "TargetGradingSchemeValueId");
                sqlBlkCopy.ColumnMappings.Add("TenantIdString", "TenantId");

                sqlBlkCopy.WriteToServer(rubrics.ToDataTable());
            }
        }

        /// <summary>
        /// Source columns are matched by name, so renaming a Mark property shows up as a
        /// WriteToServer failure at run time, not a compile error. isRetracted and isLatest are
        /// spelled as on the model, and RejectReason goes into RejectedReason, the column the
        /// cursor reads.
        /// </summary>
        private void BulkCopyMarks(List<Mark> marks)
        {
            using (var sqlBlkCopy = new SqlBulkCopy(ConnectionString))
            {
                sqlBlkCopy.BulkCopyTimeout = 3_600;
                sqlBlkCopy.DestinationTableName = "MarkRaw";

                sqlBlkCopy.ColumnMappings.Add("Id", "Id");
                sqlBlkCopy.ColumnMappings.Add("ValueText", "ValueText");
                sqlBlkCopy.ColumnMappings.Add("WhoForId", "WhoForId");
                sqlBlkCopy.ColumnMappings.Add("CreatedBy", "CreatedBy");
                sqlBlkCopy.ColumnMappings.Add("DetailId", "DetailId");
                sqlBlkCopy.ColumnMappings.Add("GradingSchemeId", "GradingSchemeId");
                sqlBlkCopy.ColumnMappings.Add("CreatedOn", "CreatedOn");
                sqlBlkCopy.ColumnMappings.Add("isRetracted", "IsRetracted");
                sqlBlkCopy.ColumnMappings.Add("Reason", "Reason");
                sqlBlkCopy.ColumnMappings.Add("RetractReason", "RetractReason");
                sqlBlkCopy.ColumnMappings.Add("RetractedDate", "RetractedDate");
                sqlBlkCopy.ColumnMappings.Add("RetractedById", "RetractedById");
                sqlBlkCopy.ColumnMappings.Add("IsProposed", "IsProposed");
                sqlBlkCopy.ColumnMappings.Add("AcceptedReason", "AcceptedReason");
                sqlBlkCopy.ColumnMappings.Add("AcceptedDate", "AcceptedDate");
                sqlBlkCopy.ColumnMappings.Add("AcceptedById", "AcceptedById");
                sqlBlkCopy.ColumnMappings.Add("IsRejected", "IsRejected");
                sqlBlkCopy.ColumnMappings.Add("RejectReason", "RejectedReason");
                sqlBlkCopy.ColumnMappings.Add("RejectedDate", "RejectedDate");
                sqlBlkCopy.ColumnMappings.Add("RejectedById", "RejectedById");
                sqlBlkCopy.ColumnMappings.Add("isLatest", "IsLatest");

                sqlBlkCopy.WriteToServer(marks.ToDataTable());
            }
        }

        /// <summary>
        /// WhoForId, CreatedBy and DetailId go into UserForId, UserById and FrameworkBranchId, the
        /// columns the evidence insert joins on. CreatedOn is staged here and then drives the
        /// content-window count.
        /// </summary>
        private void BulkCopyEvidence(List<Evidence> evidences)
        {
            using (var sqlBlkCopy = new SqlBulkCopy(ConnectionString))
            {
                sqlBlkCopy.BulkCopyTimeout = 3_600;
                sqlBlkCopy.DestinationTableName = "EvidenceRaw";

                sqlBlkCopy.ColumnMappings.Add("CreatedOn", "CreatedOn");
                sqlBlkCopy.ColumnMappings.Add("Id", "Id");
                sqlBlkCopy.ColumnMappings.Add("WhoForId", "UserForId");
                sqlBlkCopy.ColumnMappings.Add("CreatedBy", "UserById");
                sqlBlkCopy.ColumnMappings.Add("DetailId", "FrameworkBranchId");
                sqlBlkCopy.ColumnMappings.Add("Title", "Title");
                sqlBlkCopy.ColumnMappings.Add("Summary", "Summary");
                sqlBlkCopy.ColumnMappings.Add("SourceId", "SourceId");
                sqlBlkCopy.ColumnMappings.Add("SourceSystem", "SourceSystem");
                sqlBlkCopy.ColumnMappings.Add("SubType", "SubType");
                sqlBlkCopy.ColumnMappings.Add("HasBeenMarked", "HasBeenMarked");

                sqlBlkCopy.WriteToServer(evidences.ToDataTable());
            }
        }

        /// <summary>
        /// Clears CommentChannelsRaw and CommentsRaw on one connection, then bulk-copies the
        /// channels. The truncates finish and the connection closes before the copy opens its own,
        /// so the staging tables are empty when the copy starts. Clearing CommentsRaw here is the
        /// only step that empties it between comment merges.
        /// </summary>
        private void BulkCopyCommentChannels(List<CommentChannel> commentChannels)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Dapper opens the connection for these calls; neither statement returns rows.
                Dapper.SqlMapper.Query(connection, "TRUNCATE TABLE CommentChannelsRaw", commandTimeout: 9000, buffered: true);
                Dapper.SqlMapper.Query(connection, "TRUNCATE TABLE CommentsRaw", commandTimeout: 9000, buffered: true);
            }

            using (var sqlBlkCopy = new SqlBulkCopy(ConnectionString))
            {
                sqlBlkCopy.BulkCopyTimeout = 3_600;
                sqlBlkCopy.DestinationTableName = "CommentChannelsRaw";

                sqlBlkCopy.ColumnMappings.Add("CreatedOn", "CreatedOn");
                sqlBlkCopy.ColumnMappings.Add("Id", "Id");
                sqlBlkCopy.ColumnMappings.Add("Name", "Name");
                sqlBlkCopy.ColumnMappings.Add("Description", "Description");
                sqlBlkCopy.ColumnMappings.Add("TenantIdString", "TenantId");

                sqlBlkCopy.WriteToServer(commentChannels.ToDataTable());
            }
        }

        /// <summary>
        /// Truncates CommentChannelRolesRaw first so the role merge sees only this batch. This
        /// matters because that merge deletes every stored role row missing from the staged rows.
        /// </summary>
        private void BulkCopyCommentChannelRoles(List<CommentChannelRole> commentChannelRoles)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                Dapper.SqlMapper.Query(connection, "TRUNCATE TABLE CommentChannelRolesRaw", commandTimeout: 9000, buffered:true);
            }

            using (var sqlBlkCopy = new SqlBulkCopy(ConnectionString))
            {
                sqlBlkCopy.BulkCopyTimeout = 3_600;
                sqlBlkCopy.DestinationTableName = "CommentChannelRolesRaw";

                sqlBlkCopy.ColumnMappings.Add("CommentChannelId", "CommentChannelId");
                sqlBlkCopy.ColumnMappings.Add("RoleId", "RoleId");
                sqlBlkCopy.ColumnMappings.Add("CanView", "CanView");
                sqlBlkCopy.ColumnMappings.Add("CanAdd", "CanAdd");
                sqlBlkCopy.ColumnMappings.Add("CanAcknowledge", "CanAcknowledge");
                // TenantId is taken as already set on each role (BuildCommentChannelRoles, for
                // instance, sets it as a string), not from a TenantIdString property as in the
                // other copies.
                sqlBlkCopy.ColumnMappings.Add("TenantId", "TenantId");

                sqlBlkCopy.WriteToServer(commentChannelRoles.ToDataTable());
            }
        }

        /// <summary>
        /// Exceptions thrown while staging are passed on to the caller, which logs them and skips
        /// the merge.
        /// </summary>
        private void BulkCopyComments(List<Comment> comments)
        {
            // WhatForDetailId is staged as FrameworkBranchId and TenantIdString as TenantId, the
            // two columns the comment merge uses to resolve the branch within a tenant. Rows are
            // appended to whatever CommentsRaw already holds.
            using (var sqlBlkCopy = new SqlBulkCopy(ConnectionString))
            {
                try
                {
                    sqlBlkCopy.BulkCopyTimeout = 3_600;
                    sqlBlkCopy.DestinationTableName = "CommentsRaw";

                    sqlBlkCopy.ColumnMappings.Add("Id", "Id");
                    sqlBlkCopy.ColumnMappings.Add("WhoForId", "UserForId");
                    sqlBlkCopy.ColumnMappings.Add("CreatedBy", "UserById");
                    sqlBlkCopy.ColumnMappings.Add("WhatForDetailId", "FrameworkBranchId");
                    sqlBlkCopy.ColumnMappings.Add("Text", "Text");
                    sqlBlkCopy.ColumnMappings.Add("TenantIdString", "TenantId");
                    sqlBlkCopy.ColumnMappings.Add("IsInCommentChannel", "IsInCommentChannel");
                    sqlBlkCopy.ColumnMappings.Add("CommentChannelId", "CommentChannelId");
                    sqlBlkCopy.ColumnMappings.Add("Acknowledged", "Acknowledged");
                    sqlBlkCopy.ColumnMappings.Add("AcknowledgedById", "AcknowledgedById");
                    sqlBlkCopy.ColumnMappings.Add("AcknowledgedDate", "AcknowledgedDate");
                    sqlBlkCopy.ColumnMappings.Add("CreatedOn", "CreatedOn");
                    sqlBlkCopy.ColumnMappings.Add("Visibility", "Visibility");

                    sqlBlkCopy.WriteToServer(comments.ToDataTable());
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
    }
}
