/*
 * Writes apprenticeship rows to SQL Server in two ways. Single records go through
 * CreateOrUpdateAsync as parameterized Dapper statements, and the affected-row count becomes an
 * OperationResult, with exceptions caught and returned as failures. Lists take a two-step load:
 * BulkCopy streams them into the ApprenticeshipsRaw staging table, then HandleApprenticeshipsAsync
 * copies staged rows not yet in Apprenticeships, taking UserKey and TenantId from the matching
 * User row. That order is required, because the move reads only what has already been staged.
 * Every method opens its own connection from the inherited ConnectionString, and no mutable state
 * is shared.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services
{
    /// <summary>
    /// Implements create, bulk create, delete and update for Apprenticeship. The single-record
    /// methods report outcomes through OperationResult, while the bulk method returns no result and
    /// lets failures escape as exceptions.
    /// </summary>
    public class ApprenticeshipsDataService : BaseDataService, ICreateData<Apprenticeship>,
        ICreateBulkData<Apprenticeship>, IDeleteData<Apprenticeship>, IUpdateData<Apprenticeship>
    {
        /// <summary>
        /// Entity label passed to every OperationResult and to SimpleDeleteAsync, so results and
        /// log lines name the record type.
        /// </summary>
        private const string ApprenticeshipEntityType = "Apprenticeship";

        /// <summary>
        /// Hands config and logger to BaseDataService, which supplies the ConnectionString and
        /// Logger used throughout this class.
        /// </summary>
        public ApprenticeshipsDataService(EtlConfiguration config, ILogger<ApprenticeshipsDataService> logger) : base(
            config, logger)
        {
        }

        /// <summary>
        /// Inserts one apprenticeship only if its Id is absent, and the row count decides the
        /// result: 1 is success, while 0 means the Id already exists. For example, calling this
        /// twice with the same Id gives success and then a skipped result.
        /// </summary>
        public async Task<OperationResult> CreateAsync(Apprenticeship apprenticeship)
        {
            // INSERT ... SELECT with WHERE NOT EXISTS turns a duplicate Id into zero inserted rows
            // rather than a key error. UserKey comes from the first User row whose Id equals
            // @UserId and is NULL when none matches. TenantId is computed in the database from
            // @UserId, not taken from the model. DateCreated and DateUpdated take the model's
            // CreatedOn and LastModified.
            const string sql = @"
            INSERT INTO [dbo].[Apprenticeships] (
                Id,
                UserKey,
                CourseCode,
                CourseSid,
                CourseLocation,
                CourseStartDate,
                CourseEndDate,
                CohortIntake,
                LeadTutorName,
                LeadTutorEmail,
                Sid,
                EmployerName,
                EmployerContactName,
                EmployerContactEmail,
                EmployerContactTelephone,
                WeeklyContractedWorkHours,
                RequiredOtjPercentage,
                StandardName,
                StatutoryLeaveDays,
                OvertimeHours,
                StandardId,
                EmployerMentorName,
                EmployerMentorEmail,
                OrgId,
                Status,
                StandardCode,
                TotalHours,
                Pathway,
                DateCreated,
                DateUpdated,
                TenantId,
                ApprenticeStdVersionCode,
                ApprenticeshipAwardCode,
                ProjectedEPAenddate,
                StudyIntensity,
                EndPointAssessmentOrganisation 

            )
            SELECT
                @Id, 
                (SELECT top 1 UserKey from [dbo].[User] WHERE Id = @UserId),
                @CourseCode,
                @CourseSid,
                @CourseLocation,
                @CourseStartDate,
                @CourseEndDate,
                @CohortIntake,
                @LeadTutorName,
                @LeadTutorEmail,
                @Sid,
                @EmployerName,
                @EmployerContactName,
                @EmployerContactEmail,
                @EmployerContactTelephone,
                @WeeklyContractedWorkHours,
                @RequiredOtjPercentage,
                @StandardName,
                @StatutoryLeaveDays, 
                @OvertimeHours,
                @StandardId,
                @EmployerMentorName,
                @EmployerMentorEmail,
                @OrgId, 
                @Status,
                @StandardCode,
                @TotalHours,
                @Pathway,
                @CreatedOn,
                @LastModified, 
                (SELECT dbo.GetTenantForUser(@UserId)),
                @ApprenticeStdVersionCode,
                @ApprenticeshipAwardCode,
                @ProjectedEPAenddate,
                @StudyIntensity,
                @EndPointAssessmentOrganisation
            WHERE
                NOT EXISTS (SELECT Id FROM dbo.[Apprenticeships] WHERE Id = @Id)";

            try
            {

                // Receives the affected-row count from ExecuteAsync, which for this statement is
                // either 1 or 0.
                var result = await CreateOrUpdateAsync(apprenticeship, sql);

                // skipped: true lets callers tell an existing record apart from a real error,
                // since both carry false.
                if (result == 0)
                {
                    return new OperationResult(false,
                        $"Apprenticeship record with ID {apprenticeship.Id} already in database", apprenticeship.Id,
                        ApprenticeshipEntityType, Logger,
                        skipped: true);
                }

                return new OperationResult(true, apprenticeship.Id, ApprenticeshipEntityType, Logger);
            }
            catch (Exception ex)
            {
                // Any exception, such as a connection or constraint error, is logged and turned
                // into a failed result carrying its message, so database errors are not rethrown
                // from here.
                Logger.LogError(ex, $"Problem creating an apprenticeship with ID {apprenticeship.Id}");
                return new OperationResult(false, ex.Message, apprenticeship.Id, ApprenticeshipEntityType, Logger);
            }
        }

        /// <summary>
        /// The whole list is staged first and only then moved, because HandleApprenticeshipsAsync
        /// reads from ApprenticeshipsRaw. BulkCopy runs synchronously and is not wrapped in a try,
        /// so its exceptions also reach the caller, and nothing is moved if staging fails.
        /// </summary>
        public async Task CreateAsync(List<Apprenticeship> apprenticeships)
        {
            BulkCopy(apprenticeships);
            // Errors from the move step are logged and then propagate to the caller.
            await HandleApprenticeshipsAsync();

        }

        public async Task<OperationResult> DeleteAsync(Apprenticeship apprenticeship)
        {
           // Delegates to BaseDataService.SimpleDeleteAsync with the record Id, the
           // Apprenticeships table name and the entity label.
           return await SimpleDeleteAsync(apprenticeship.Id, "Apprenticeships", ApprenticeshipEntityType);
        }



        /// <summary>
        /// Overwrites every data column of the row with the given Id. Id, UserKey, TenantId and
        /// DateCreated keep their stored values, and DateUpdated is set from the server clock by
        /// getdate() rather than from LastModified.
        /// </summary>
        public async Task<OperationResult> UpdateAsync(Apprenticeship apprenticeship)
        {
            const string sql = @"UPDATE [dbo].[Apprenticeships] 
                        SET 
                            CourseCode=@CourseCode,
                            CourseSid= @CourseSid,
                            CourseLocation= @CourseLocation,
                            CourseStartDate= @CourseStartDate,
                            CourseEndDate= @CourseEndDate,
                            CohortIntake= @CohortIntake,
                            LeadTutorName=@LeadTutorName,
                            LeadTutorEmail= @LeadTutorEmail,
                            [Sid]= @Sid,
                            EmployerName= @EmployerName,
                            EmployerContactName= @EmployerContactName,
                            EmployerContactEmail= @EmployerContactEmail,
                            EmployerContactTelephone = @EmployerContactTelephone,
                            WeeklyContractedWorkHours= @WeeklyContractedWorkHours,
                            RequiredOtjPercentage= @RequiredOtjPercentage,
                            StandardName= @StandardName,
                            StatutoryLeaveDays= @StatutoryLeaveDays, 
                            OvertimeHours= @OvertimeHours,
                            StandardId= @StandardId,
                            EmployerMentorName= @EmployerMentorName,
                            EmployerMentorEmail= @EmployerMentorEmail,
                            OrgId= @OrgId,
                            [Status]=@Status,
                            StandardCode= @StandardCode,
                            TotalHours= @TotalHours,
                            Pathway= @Pathway,
                            ApprenticeStdVersionCode= @ApprenticeStdVersionCode,
                            ApprenticeshipAwardCode= @ApprenticeshipAwardCode,
                            ProjectedEPAenddate= @ProjectedEPAenddate,
                            DateUpdated=getdate(),
                            StudyIntensity=@StudyIntensity,
                            EndPointAssessmentOrganisation=@EndPointAssessmentOrganisation
                          WHERE Id=@Id";

            try
            {

                var result = await CreateOrUpdateAsync(apprenticeship, sql);

                // Zero rows means no row has this Id; unlike create, this returns a plain failure
                // without the skipped flag.
                if (result == 0)
                {
                    return new OperationResult(false,
                        $"Apprenticeship with ID {apprenticeship.Id} not updated as it does not exist",
                        apprenticeship.Id,
                        ApprenticeshipEntityType, Logger);
                }

                return new OperationResult(true, apprenticeship.Id, ApprenticeshipEntityType, Logger);
            }
            catch (Exception ex)
            {
                // Handled the same way as create: the error is logged and returned as a failed
                // result rather than thrown.
                Logger.LogError(ex, $"Problem updating an apprenticeship with ID {apprenticeship.Id}");
                return new OperationResult(false, ex.Message, apprenticeship.Id, ApprenticeshipEntityType, Logger);
            }
        }

        private async Task<int> CreateOrUpdateAsync(Apprenticeship apprenticeship, string sql)
        {
            // A new connection for each call, disposed when the method returns; Dapper opens it
            // for the command because it starts closed.
            await using var connection = new SqlConnection(ConnectionString);
            return await connection.ExecuteAsync(sql, new
            {
                apprenticeship.Id, //@Id
                apprenticeship.UserId, //UserId
                apprenticeship.CourseCode, //@CourseCode
                apprenticeship.CourseSid, //@CourseSid
                apprenticeship.CourseLocation, //@CourseLocation
                apprenticeship.CourseStartDate, //@CourseStartDate
                apprenticeship.CourseEndDate, //@CourseEndDate
                apprenticeship.CohortIntake, //@CohortIntake
                apprenticeship.LeadTutorName, //@LeadTutorName
                apprenticeship.LeadTutorEmail, // @LeadTutorEmail
                apprenticeship.Sid, //@Sid
                apprenticeship.EmployerName, // @EmployerName
                apprenticeship.EmployerContactName, //@EmployerContactName
                apprenticeship.EmployerContactEmail,//@EmployerContactEmail
                apprenticeship.EmployerContactTelephone,//@EmployerContactTelephone
                apprenticeship.WeeklyContractedWorkHours,//@WeeklyContractedWorkHours
                apprenticeship.RequiredOtjPercentage, //@RequiredOtjPercentage
                apprenticeship.StandardName, //@StandardName
                apprenticeship.StatutoryLeaveDays, //@StatutoryLeaveDays 
                apprenticeship.OvertimeHours, //@OvertimeHours
                apprenticeship.StandardId, // @StandardId
                apprenticeship.EmployerMentorName, //@EmployerMentorName
                apprenticeship.EmployerMentorEmail, // @EmployerMentorEmail
                apprenticeship.OrgId, // @OrgId ,
                apprenticeship.Status, //@Status
                apprenticeship.StandardCode, //@StandardCode
                apprenticeship.TotalHours, //@TotalHours
                apprenticeship.Pathway, //@Pathway
                apprenticeship.CreatedOn, //@CreatedOn
                apprenticeship.LastModified, // @LastModified
                apprenticeship.ApprenticeStdVersionCode, //@ApprenticeStdVersionCode
                apprenticeship.ApprenticeshipAwardCode, //@ApprenticeshipAwardCode
                apprenticeship.ProjectedEPAenddate, //@ProjectedEPAenddate
                apprenticeship.StudyIntensity,
                apprenticeship.EndPointAssessmentOrganisation
            });
        }


        /// <summary>
        /// Moves staged rows from ApprenticeshipsRaw into Apprenticeships in one set-based
        /// statement; failures are logged and rethrown.
        /// </summary>
        private async Task HandleApprenticeshipsAsync()
        {
            // Despite its name, this constant holds plain SQL text rather than a procedure call.
            // The inner JOIN on User drops staged rows whose UserId matches no user, and supplies
            // UserKey and TenantId from the user that does match. NOT EXISTS skips Ids already in
            // Apprenticeships, so rows staged earlier or inserted through the single-record
            // CreateAsync are not added again.
            const string storedProcedure = @"INSERT INTO  [dbo].[Apprenticeships]
                            ([Id],
                            [UserKey],
                            [CourseCode],
                            [CourseSid],
                            [CourseLocation],
                            [CourseStartDate],
                            [CourseEndDate],
                            [CohortIntake],
                            [LeadTutorName],
                            [LeadTutorEmail],
                            [Sid],
                            [EmployerName],
                            [EmployerContactName],
                            [EmployerContactEmail],
                            [EmployerContactTelephone],
                            [WeeklyContractedWorkHours],
                            [RequiredOtjPercentage],
                            [StandardName],
                            [StatutoryLeaveDays],
                            [OvertimeHours],
                            [StandardId],
                            [EmployerMentorName],
                            [EmployerMentorEmail],
                            [OrgId],
                            [Status],
                            [StandardCode],
                            [TotalHours],
                            [Pathway],
                            [DateCreated],
                            [DateUpdated],
                            [TenantId],
                            [ApprenticeStdVersionCode],
                            [ApprenticeshipAwardCode],
                            [ProjectedEPAenddate],
                            [StudyIntensity],
                            [EndPointAssessmentOrganisation]
                            )
                          SELECT
                             ar.[Id],
                             u.UserKey,
                             ar.[CourseCode],
                            ar.[CourseSid],
                            ar.[CourseLocation],
                            ar.[CourseStartDate],
                            ar.[CourseEndDate],
                            ar.[CohortIntake],
                            ar.[LeadTutorName],
                            ar.[LeadTutorEmail],
                            ar.[Sid],
                            ar.[EmployerName],
                            ar.[EmployerContactName],
                            ar.[EmployerContactEmail],
                            ar.[EmployerContactTelephone],
                            ar.[WeeklyContractedWorkHours],
                            ar.[RequiredOtjPercentage],
                            ar.[StandardName],
                            ar.[StatutoryLeaveDays],
                            ar.[OvertimeHours],
                            ar.[StandardId],
                            ar.[EmployerMentorName],
                            ar.[EmployerMentorEmail],
                            ar.[OrgId],
                            ar.[Status],
                            ar.[StandardCode],
                            ar.[TotalHours],
                            ar.[Pathway],
                            ar.[DateCreated],
                            ar.[DateUpdated],
                            u.TenantId,
                            ar.[ApprenticeStdVersionCode],
                            ar.[ApprenticeshipAwardCode],
                            ar.[ProjectedEPAenddate],
                            ar.[StudyIntensity],
                            ar.[EndPointAssessmentOrganisation]
                           FROM 
	                           [dbo].[ApprenticeshipsRaw] ar
						   JOIN
							[dbo].[User] u ON UserId=u.id
                           WHERE
                            NOT EXISTS (SELECT a.Id FROM [dbo].[Apprenticeships] a WHERE a.Id = ar.[Id])";

            try
            {
                await using var connection = new SqlConnection(ConnectionString);
                // QueryAsync runs the INSERT, which returns no rows, and the result is discarded.
                // commandTimeout is in seconds, so 6000 allows 100 minutes.
                await connection.QueryAsync(storedProcedure, commandTimeout: 6000);
            }
            catch (Exception ex)
            {
                // Only the message text is logged; the exception is then rethrown to the caller.
                Logger.LogError($"Problem loading ApprenticeshipTrainingRecords - {ex}");
                // A bare throw keeps the original exception and stack trace for the caller of the
                // bulk CreateAsync.
                throw;
            }
        }


        /// <summary>
        /// Streams the list into ApprenticeshipsRaw over its own connection with SqlBulkCopy. Each
        /// mapping pairs a column of the DataTable returned by ToDataTable with a staging column,
        /// and WriteToServer throws if either name is missing. UserKey and TenantId are not mapped
        /// here; the move step fills them from User.
        /// </summary>
        private void BulkCopy(List<Apprenticeship> apprenticeships)
        {
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(ConnectionString))
            {
                // Timeout in seconds, so 3600 gives the copy one hour; it is separate from the
                // move step's 6000-second timeout.
                bulkCopy.BulkCopyTimeout = 3600;
                // Unqualified table name, resolved under the connection's default schema; it has
                // to be the same table the move step reads as [dbo].[ApprenticeshipsRaw].
                bulkCopy.DestinationTableName = "ApprenticeshipsRaw";
                bulkCopy.ColumnMappings.Add("Id", "Id");
                // UserId is staged exactly as it arrives and is later matched against User.id to
                // find the user.
                bulkCopy.ColumnMappings.Add("UserId", "UserId");
                bulkCopy.ColumnMappings.Add("OrgId", "OrgId");
                bulkCopy.ColumnMappings.Add("CourseCode", "CourseCode");
                bulkCopy.ColumnMappings.Add("CourseSid", "CourseSid");
                bulkCopy.ColumnMappings.Add("CourseLocation", "CourseLocation");
                bulkCopy.ColumnMappings.Add("CourseStartDate", "CourseStartDate");
                bulkCopy.ColumnMappings.Add("CourseEndDate", "CourseEndDate");
                bulkCopy.ColumnMappings.Add("CohortIntake", "CohortIntake");
                bulkCopy.ColumnMappings.Add("LeadTutorName", "LeadTutorName");
                bulkCopy.ColumnMappings.Add("LeadTutorEmail", "LeadTutorEmail");
                bulkCopy.ColumnMappings.Add("Sid", "Sid");
                bulkCopy.ColumnMappings.Add("EmployerName", "EmployerName");
                bulkCopy.ColumnMappings.Add("EmployerContactName", "EmployerContactName");
                bulkCopy.ColumnMappings.Add("EmployerContactEmail", "EmployerContactEmail");
                bulkCopy.ColumnMappings.Add("EmployerContactTelephone", "EmployerContactTelephone");
                bulkCopy.ColumnMappings.Add("EmployerMentorName", "EmployerMentorName");
                bulkCopy.ColumnMappings.Add("EmployerMentorEmail", "EmployerMentorEmail");
                bulkCopy.ColumnMappings.Add("WeeklyContractedWorkHours", "WeeklyContractedWorkHours");
                bulkCopy.ColumnMappings.Add("RequiredOtjPercentage", "RequiredOtjPercentage");
                bulkCopy.ColumnMappings.Add("StandardId", "StandardId");
                bulkCopy.ColumnMappings.Add("StandardName", "StandardName");
                bulkCopy.ColumnMappings.Add("StandardCode", "StandardCode");
                bulkCopy.ColumnMappings.Add("StatutoryLeaveDays", "StatutoryLeaveDays");
                bulkCopy.ColumnMappings.Add("OvertimeHours", "OvertimeHours");
                bulkCopy.ColumnMappings.Add("Status", "Status");
                bulkCopy.ColumnMappings.Add("ApprenticeshipAwardCode", "ApprenticeshipAwardCode");
                bulkCopy.ColumnMappings.Add("ApprenticeStdVersionCode", "ApprenticeStdVersionCode");
                bulkCopy.ColumnMappings.Add("ProjectedEPAenddate", "ProjectedEPAenddate");
                bulkCopy.ColumnMappings.Add("TotalHours", "TotalHours");
                bulkCopy.ColumnMappings.Add("Pathway", "Pathway");
                // The model's CreatedOn and LastModified land in DateCreated and DateUpdated, the
                // same pairing the single-record insert uses.
                bulkCopy.ColumnMappings.Add("CreatedOn", "DateCreated");
                bulkCopy.ColumnMappings.Add("LastModified", "DateUpdated");
                bulkCopy.ColumnMappings.Add("StudyIntensity", "StudyIntensity");
                bulkCopy.ColumnMappings.Add("EndPointAssessmentOrganisation", "EndPointAssessmentOrganisation");

                // WriteToServer is synchronous, so the bulk CreateAsync blocks here until the
                // whole table has been copied.
                bulkCopy.WriteToServer(apprenticeships.ToDataTable());
            }
        }
    }
}
