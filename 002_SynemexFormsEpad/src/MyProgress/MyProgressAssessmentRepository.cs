/*
 * Reads assessments, their responses and flagged responses for one person from a SQL Server
 * database through Dapper, and each query method opens its own connection from the connection
 * string that the base-class provider returns. GetAssessmentsAsync first loads summaries of the
 * allocations linked to whoForId whose Reference or allocation matches a requested reference. It
 * then loads the visible responses for the distinct allocation ids found, and groups both by
 * reference and by form template. Submission dates read from the database are shifted by the local
 * time zone offset before they are returned. Any exception inside the query methods' try blocks is
 * logged and rethrown.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.Models;
using Synemex.Forms.Epad.MyProgress.Models;
using Dapper;
using Microsoft.Extensions.Logging;

namespace Synemex.Forms.Epad.MyProgress
{
	/// <summary>
	/// Holds no state of its own: the configuration, the logger and the connection string provider
	/// passed to the constructor are kept by the base class and reached through Logger and
	/// MyProgressConnectionStringProvider.
	/// </summary>
	public class MyProgressAssessmentRepository : MyProgressRepositoryBase, IMyProgressAssessmentRepository
	{
		public MyProgressAssessmentRepository(MyProgressConfig config,
			ILogger<MyProgressAssessmentRepository> logger,
			IMyProgressConnectionStringProvider myProgressConnectionStringProvider) : base(config, logger, myProgressConnectionStringProvider)
		{
		}
		#region Flagged Responses
		/// <summary>
		/// Returns the flagged, submitted responses about whoForId in allocations whose Reference
		/// or allocation equals any of the given references. When isStudent is true, responses
		/// still held back by moderation are removed before returning.
		/// </summary>
		public async Task<IEnumerable<AllocatedAssesmentModel>> GetFlaggedResponsesAsync(IEnumerable<string> references, string whoForId, bool isStudent)
		{
			#region SQL statement
			// The assessments CTE unions four links between an allocation and whoForId: an
			// allocation row, an assessor-assessment student row, a withdrawal row, or a response
			// the person submitted or is the subject of (subject rows only count for assessor
			// assessments). The main select keeps responses with FlaggedOn set and CurrentStatus 1
			// whose student is whoForId unless a subject row names someone else, or whose subject
			// is whoForId. IsHeldBack is 1 when a moderation release row exists and its
			// DateReleased is null or later than the server clock; a release dated tomorrow gives
			// 1, one dated yesterday gives 0.
			var sql = @"
				WITH assessments AS 
				(
					SELECT DISTINCT 
						[aa].allocatedAssessmentId AS [allocatedAssessmentId]
					FROM 
						[dbo].[tbl_AllocatedAssessmentsUsers] AS aa
					WHERE
						aa.UserID = @whoForId
				  UNION
					SELECT DISTINCT
						[aas].allocatedAssessmentId AS [allocatedAssessmentId]
					FROM
						[dbo].[tbl_AssessorAssessmentStudents] AS aas
					WHERE
						aas.StudentId = @whoForId
					UNION
					SELECT DISTINCT
						w.[AllocatedAssessmentId] AS [allocatedAssessmentId]
					FROM
						[dbo].[ef_Withdrawn] AS w
					WHERE
						w.UserId = @whoForId
					UNION
					SELECT DISTINCT
						r.allocatedAssessmentId
					FROM
						[dbo].[tbl_allocatedAssessmentsResponses] AS [r]
					INNER JOIN
						[dbo].[tbl_allocatedAssessments] AS [a] ON [a].id = [r].allocatedAssessmentId
					LEFT OUTER JOIN
						[dbo].[tbl_StudentAssessorResponse] AS [sar] ON [sar].assessmentResponseId = r.id AND a.assessorAssessment = 1
					WHERE
						(r.StudentID = @whoForId OR sar.studentId = @whoForId )
				)
				SELECT DISTINCT
					[all].id AS AllocationId,
					[res].id as ResponseId,
					[res].DateSubmitted,
					CONVERT(nvarchar(50), [res].StudentId) AS StudentId,
					[all].[Name],
					CAST([all].Description AS NVARCHAR(MAX)) AS Description,
					[all].Reference,
					[all].Allocation,
					CONVERT(nvarchar(50), ft.FormTemplateId) AS FormTemplateId,
					CASE 
						WHEN mmr.id IS NOT NULL AND (mmr.DateReleased IS NULL OR (mmr.DateReleased IS NOT NULL AND mmr.DateReleased > getdate())) 
						THEN 1
						ELSE 0
					END AS IsHeldBack,
					res.FlaggedOn,
					res.FlaggedBy
				FROM 
					assessments AS [a]
				INNER JOIN 
					[dbo].[tbl_allocatedAssessments] AS [all] ON [all].id = a.[allocatedAssessmentId]
				INNER JOIN 
					[dbo].[tbl_allocatedAssessmentsResponses] AS [res] ON [res].[allocatedAssessmentId] = [all].id
				INNER JOIN 
					[dbo].[ef_AssessmentLink] AS al ON a.[allocatedAssessmentId] = al.AllocatedAssessmentId
				INNER JOIN 
					[dbo].[ef_TemplateForm] AS ft ON ft.AssessmentTemplateId = al.AssessmentTemplateId
				INNER JOIN 
					[dbo].[AssessmentStatus] AS astatus ON astatus.ResponseId = [res].Id
				LEFT OUTER JOIN
					[dbo].[ef_AllocatedAssessmentRole] AS ar ON [all].Id = ar.AllocatedAssessmentId
				LEFT OUTER JOIN
					[dbo].[tbl_StudentAssessorResponse] AS [sar] ON [sar].assessmentResponseId = [res].id AND [all].assessorAssessment = 1
				LEFT OUTER JOIN
					[dbo].[ModerationManualResponseReleases] AS mmr ON res.id = mmr.ResponseId
				INNER JOIN
					@tvp AS tvp ON [all].Reference = tvp.String OR [all].allocation=tvp.String
				WHERE 
					NOT(res.FlaggedOn IS NULL)
				AND
					(([res].studentId = @whoForId AND ([sar].studentId IS NULL OR [sar].studentId =@whoForId)) OR [sar].studentId = @whoForId)
				AND
					astatus.CurrentStatus = 1
		";
			#endregion

			try
			{
				// The references become a StringList table-valued parameter whose String column is
				// matched against both Reference and allocation. A row matching two references is
				// produced twice, and the DISTINCT collapses the repeat because no parameter
				// column is selected.
				var dt = ToDatatable(references);

				// The connection string is fetched on every call, and the connection is disposed
				// when the using block ends, after the rows have been copied into a list.
				var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
				using (var connection = new SqlConnection(connectionString))
				{
					// Dapper maps each column onto AllocatedAssesmentModel by name, so the SQL
					// aliases such as AllocationId and IsHeldBack must keep matching the model's
					// property names.
					var flaggedAssessments =
						(await connection.QueryAsync<AllocatedAssesmentModel>(sql, new { whoForId, tvp = dt.AsTableValuedParameter("StringList") })).ToList();

					flaggedAssessments = flaggedAssessments.Select(p =>
					{
						// TimeZoneInfo.Local is the zone of the machine running this code, not the
						// zone of the database server or of the person viewing the data.
						var localTimeZone = TimeZoneInfo.Local;
						var offset = localTimeZone.GetUtcOffset(p.DateSubmitted);

						// The submission time is shifted by the zone offset in force at that
						// moment. Example: a 10:00 value from a +01:00 date becomes 11:00, while
						// one from a +00:00 date is left at 10:00.
						p.DateSubmitted += offset;
						
						return p;
					}).ToList();

					// Only students lose held-back rows; other callers also see responses whose
					// moderated release is still pending. The Where is deferred, so the filter
					// runs when the caller enumerates the result.
					if (isStudent)
						return flaggedAssessments.Where(allocatedAssesmentModel => !allocatedAssesmentModel.IsHeldBack);

					return flaggedAssessments;
				}
			}
			catch (Exception e)
			{
				// The exception is logged with the person's id and rethrown with throw;, which
				// keeps its original stack trace for the caller.
				Logger.LogError(e, $"Problem getting assessment summaryies for user with id {whoForId} from MyProgress database");
				throw;
			}
		}
		#endregion

		/// <summary>
		/// userId is the viewer whose visibility rules decide which responses are returned, and
		/// whoForId is the person whose assessments are listed. Both go to the response query; only
		/// whoForId goes to the summary query. The output follows the order of references, and
		/// within each reference the order in which form templates first appear in the summaries.
		/// </summary>
		public async Task<List<Assessment>> GetAssessmentsAsync(IEnumerable<string> references, string userId, string whoForId)
		{
			var summaries = await GetAssessmentSummaries(references, whoForId);

			// With no summaries there are no allocation ids to ask about, so returning here skips
			// the response query.
			if (!summaries.Any())
			{
				return new List<Assessment>();
			}

			var assessments = new List<Assessment>();

			// Only non-null allocation ids are sent, each once. The summary query can return one
			// allocation in several rows, for instance once per role from its left join on
			// ef_AllocatedAssessmentRole. The result is null when no id remains.
			var responses = await GetResponseDetailsAsync
				(
					summaries.Where(summary => summary.AllocatedAssessmentId.HasValue)
					.Select(summary => summary.AllocatedAssessmentId!.Value)
					.Distinct()
					, userId
					, whoForId);

			// A summary whose Reference equals one requested value and whose Allocation equals
			// another is grouped under both, so its assessments appear once per matching
			// reference. A reference given twice is likewise processed twice.
			foreach (var reference in references)
			{
				var results = summaries.Where(a => a.Reference == reference || a.Allocation == reference);
				// The distinct form template ids of this reference's summaries drive
				// GetAssessmentModel, which produces one Assessment for each id that still has
				// matching summaries.
				var assessment = GetAssessmentModel(results, results.Select(a => a.FormTemplateId).Distinct(), responses);
				if (assessment.Any())
				{
					assessments.AddRange(assessment);
				}
			}

			return assessments;
		}

		/// <summary>
		/// Builds one Assessment per form template from the matching summaries, and attaches each
		/// response whose AllocationId equals one of those summaries' allocation ids, with every
		/// ResponseId added once. When responsesList is null, because no ids were queried, each
		/// Assessment gets an empty Responses list.
		/// </summary>
		private static IEnumerable<Assessment> GetAssessmentModel(
			IEnumerable<MyProgressAssessmentSummary> assessmentDetails,
			IEnumerable<string> formTemplates,
			IEnumerable<Response>? responsesList)
		{
			var assessments = new List<Assessment>();

			foreach (var formTemplate in formTemplates)
			{
				// Matching ignores case. The summaries are ordered by allocation id from highest
				// to lowest, and a null id sorts after every value in a descending LINQ order.
				var assessmentDetailsForFormTemplate = assessmentDetails.Where(a =>
						a.FormTemplateId.Equals(formTemplate, StringComparison.InvariantCultureIgnoreCase))
					.OrderByDescending(a => a.AllocatedAssessmentId);

				if (assessmentDetailsForFormTemplate.Any())
				{
					// These lists are per form template, so an allocation whose assessment
					// template has two forms contributes its responses to both Assessments.
					var responses = new List<Response>();
					var allocatedAssessmentIds = new List<int>();

					// The summary with the highest allocation id supplies the Assessment's
					// Reference and its lowercased FormTemplateId. Example: if summaries for
					// allocations 12 and 40 share a template, the Reference is taken from
					// allocation 40.
					var assessmentDetail = assessmentDetailsForFormTemplate.First();

					foreach(var assessmentDetailForFormTemplate in assessmentDetailsForFormTemplate)
					{
						// && binds tighter than ||, so the test reads: the id is null, or it has
						// not been handled yet. A second summary row for allocation 40, for
						// example one with another role, is skipped because 40 is already in
						// allocatedAssessmentIds.
						if(!assessmentDetailForFormTemplate.AllocatedAssessmentId.HasValue || assessmentDetailForFormTemplate.AllocatedAssessmentId.HasValue && !allocatedAssessmentIds.Contains(assessmentDetailForFormTemplate.AllocatedAssessmentId.Value))
						{
							if (responsesList is not null)
							{
								{
									// Responses are picked by AllocationId.
									// GetResponseDetailsAsync can also return one ResponseId in
									// several rows, such as one per combination of submitter role
									// and subject role from its role joins, so the ResponseId
									// check below keeps only the first row.
									var subResponse = responsesList.Where(x => x.AllocationId == assessmentDetailForFormTemplate.AllocatedAssessmentId);
									// The id list is rebuilt from responses for each summary, so
									// it also covers responses already added under earlier
									// allocations of this template.
									var responseIds = responses.Select(z => z.ResponseId).ToList();
									// line above to stop duplicate responses being added when there are multiple assignees to the same formtemplate
									if(subResponse is not null)
									{
										foreach (var item in subResponse)
										{
											if (!responseIds.Contains(item.ResponseId))
											{
												responses.Add(item);

												// Recording the id right away also keeps later
												// duplicates within this same subResponse out.
												responseIds.Add(item.ResponseId);
											}
										}
									}
									
								}
							}
						}
						// The id is recorded after its responses are taken, so only the first
						// summary row of each allocation contributes responses.
						if(assessmentDetailForFormTemplate.AllocatedAssessmentId.HasValue)
						{
							allocatedAssessmentIds.Add(assessmentDetailForFormTemplate.AllocatedAssessmentId.Value);
						}
						
					}

					// Responses are sorted with the newest DateCompleted first; responses with no
					// DateCompleted sort last in this descending order.
					assessments.Add(new Assessment
					{
						FormTemplateId = assessmentDetail.FormTemplateId.ToLower(),
						Responses = responses.OrderByDescending(response=>response.DateCompleted).ToList(),
						Reference = assessmentDetail.Reference!
					});
				}
			}

			return assessments;
		}

		/// <summary>
		/// Lists the form templates of each allocation linked to whoForId whose Reference or
		/// allocation equals a requested reference. whoForId must parse as a Guid; otherwise
		/// Guid.Parse throws a FormatException, which is logged and rethrown the same way as a
		/// database error.
		/// </summary>
		private async Task<IEnumerable<MyProgressAssessmentSummary>> GetAssessmentSummaries(IEnumerable<string> references, string whoForId)
		{
			#region SQL statement
			// The CTE collects allocation ids linked to @UserId through allocation rows,
			// assessor-assessment student rows, withdrawals, and submitted responses
			// (CurrentStatus 1) where the person is the submitter or, for assessor assessments,
			// the subject. Each allocation is then expanded to one row per form of its assessment
			// template and per role row, with a null RoleRecipient when it has no role, so one
			// allocation id can come back in several rows.
			var sql = string.Intern(@"
				WITH assessments AS 
					(
					SELECT DISTINCT
						[aa].allocatedAssessmentId AS [allocatedAssessmentId]
					FROM
						[dbo].[tbl_AllocatedAssessmentsUsers] AS aa
					WHERE
						aa.UserID = @UserId
					UNION
					SELECT DISTINCT
						[aas].allocatedAssessmentId AS [allocatedAssessmentId]
					FROM
						[dbo].[tbl_AssessorAssessmentStudents] AS aas
					WHERE
						aas.StudentId = @UserId
					UNION
					SELECT DISTINCT
						w.[AllocatedAssessmentId] AS [allocatedAssessmentId]
					FROM
						[dbo].[ef_Withdrawn] AS w
					WHERE
						w.UserId = @UserId
					UNION
					SELECT DISTINCT 
						r.allocatedAssessmentId
					FROM
						[dbo].[tbl_allocatedAssessmentsResponses] AS [r]
					INNER JOIN
						[dbo].[tbl_allocatedAssessments] AS [a] ON [a].id = [r].allocatedAssessmentId
					INNER JOIN
						[dbo].[AssessmentStatus] AS [as] ON [as].ResponseId = [r].id AND [as].CurrentStatus = 1
					LEFT OUTER JOIN
						[dbo].[tbl_StudentAssessorResponse] AS [sar] ON [sar].assessmentResponseId = r.id AND a.assessorAssessment = 1
					WHERE
						(r.StudentID = @UserId OR sar.studentId = @UserId)
					)
					SELECT DISTINCT
						CONVERT(nvarchar(50), ft.FormTemplateId) AS FormTemplateId,
						[all].id AS AllocatedAssessmentId,
						[all].Reference,
						ar.Role AS RoleRecipient,
						[all].allocation
					FROM
						assessments AS [a]
					INNER JOIN
						[dbo].[ef_AssessmentLink] AS al ON a.[allocatedAssessmentId] = al.AllocatedAssessmentId
					INNER JOIN
						[dbo].[ef_TemplateForm] AS ft ON ft.AssessmentTemplateId = al.AssessmentTemplateId
					INNER JOIN
						[dbo].[tbl_allocatedAssessments] AS [all] ON [all].id = a.[allocatedAssessmentId]
					LEFT OUTER JOIN
						[dbo].[ef_AllocatedAssessmentRole] AS ar ON [all].Id = ar.AllocatedAssessmentId
					INNER JOIN
						@Tvp AS tvp ON [all].Reference = tvp.String OR [all].allocation=tvp.String");
			#endregion

			try
			{
				// Because the select list holds no parameter column, a summary matching several
				// references still comes back once after the DISTINCT.
				var dt = ToDatatable(references);
				var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();

				// With a using declaration the connection is disposed when the method returns. The
				// return awaits the query, so disposal waits until Dapper has read the rows.
				using var connection = new SqlConnection(connectionString);
				return await connection.QueryAsync<MyProgressAssessmentSummary>(
					sql,
					new
					{
						UserId = Guid.Parse(whoForId),
						Tvp = dt!.AsTableValuedParameter("StringList")
					});
			}
			catch (Exception e)
			{
				Logger.LogError(e, $"Problem getting assessment summaryies for user with id {whoForId} from MyProgress database");
				throw;
			}
		}

		/// <summary>
		/// Returns the responses in the given allocations that the viewer userId may see about
		/// whoForId. The final select builds the names: when a response has both an assessor name
		/// and an assessor email, SubmitterFirstName reads "Approved by" plus the assessor name and
		/// SubmitterLastName holds the email in brackets; otherwise they hold "Completed by" plus
		/// the submitter's first name, and the submitter's last name. Null scores become 0, IsDraft
		/// is 1 for status 0 or no status, and drafts saved for later by email are left out. An
		/// empty id list returns null without a query.
		/// </summary>
		private async Task<IEnumerable<Response>?> GetResponseDetailsAsync(IEnumerable<int> allocatedAssessmentIds, string userId, string whoForId)
		{
			if (!allocatedAssessmentIds.Any())
			{
				return null;
			}

			#region SQL statement
			// Each CTE yields the response id, submitter, subject, status and moderation release
			// along one path: the person's own submissions or subject rows, organisation
			// membership shared with the viewer, peer reviews assigned to the viewer,
			// organisations under the viewer's hierarchy, and allocations listed for the person in
			// tbl_AllocatedAssessmentTutors that have email invites. OrgH recurses from one type-0
			// organisation of the viewer through tbl_orgGroups children. Most paths drop archived
			// responses, and every path except the tutor one lets a draft through only when the
			// viewer submitted it. Because AllowedResponses uses UNION ALL, a response reached two
			// ways appears twice until the final DISTINCT merges identical rows.
			var sql = string.Intern(@"
				WITH
				StudentSubjectVisibleResponses AS 
				(
				SELECT DISTINCT
					r.id AS Id,
					r.studentId AS submitterId,
					sar.studentId AS subjectId,
					s.CurrentStatus,
					mr.ResponseId AS modResponseId,
					mr.DateReleased
				FROM
					[dbo].[tbl_StudentAssessorResponse] AS sar
				INNER JOIN
					[dbo].[tbl_allocatedAssessmentsResponses] AS r ON r.Id = sar.assessmentResponseId

				LEFT OUTER JOIN
					[dbo].[Archiveds] AS a ON a.ArchivedItem = r.id AND a.ArchivedType = 0
				JOIN
					[AssessmentStatus] AS s ON s.[ResponseId] = r.id 
				LEFT OUTER JOIN [ModerationManualResponseReleases] as mr on  mr.ResponseId = r.id
WHERE 
  sar.StudentId = @studentId 
				AND
					a.Id IS NULL 
				AND
					((s.CurrentStatus = 0 AND r.studentId = @UserId) OR s.CurrentStatus = 1)
				), 

				StudentSubmitterVisibleResponses AS 
				(
				SELECT distinct
					r.id AS Id,
					r.studentId AS submitterId,
					r.studentId AS subjectId,
					s.CurrentStatus,
					mr.ResponseId AS modResponseId,
					mr.DateReleased
				FROM
					[dbo].[tbl_allocatedAssessmentsResponses] AS r
				INNER JOIN
					@Tvp AS tvp ON r.allocatedAssessmentId = tvp.IntId
				LEFT OUTER JOIN
					[dbo].[Archiveds] AS a ON a.ArchivedItem = r.id AND a.ArchivedType = 0
				JOIN
					[AssessmentStatus] AS s ON s.[ResponseId] = r.id
				LEFT OUTER JOIN
					[ModerationManualResponseReleases] AS mr ON  mr.ResponseId = r.id
				LEFT OUTER JOIN [dbo].[tbl_StudentAssessorResponse] as sar on r.id = sar.assessmentResponseId
WHERE 
(r.StudentId = @studentId AND ([sar].studentId IS NULL OR [sar].studentId =@studentId))
				AND
					a.Id IS NULL 
				AND
					((s.CurrentStatus = 0 AND r.studentId = @UserId) OR s.CurrentStatus = 1)
				),

				NormalVisibleResponses AS 
				(
				SELECT distinct 
					r.id AS Id,
					r.studentId AS submitterId,
					r.studentId AS subjectId,
					s.CurrentStatus,
					mr.ResponseId AS modResponseId,
					mr.DateReleased
				FROM
					[dbo].[ef_OrganisationUser] AS ou
				INNER JOIN
					[dbo].[ef_OrganisationUser] AS ouu ON ou.OrganisationId = ouu.OrganisationId
				INNER JOIN
					[dbo].[tbl_allocatedAssessmentsResponses] AS r ON r.StudentId = ouu.UserId
				INNER JOIN
					@Tvp AS tvp ON r.allocatedAssessmentId = tvp.IntId
				INNER JOIN
					dbo.tbl_allocatedAssessments AS aa ON r.allocatedAssessmentId = aa.id
				LEFT OUTER JOIN
					[dbo].[ef_OrganisationUser] AS ouuf ON r.StudentId = ouuf.UserId AND ouuf.OrganisationId IS NULL
				LEFT OUTER JOIN
					dbo.tbl_AllocatedAssessmentResponsePrivacyExceptions AS aarpe ON r.id = aarpe.allocatedAssessmentResponseId AND aarpe.UserID = @UserId
				LEFT OUTER JOIN
					[dbo].[Archiveds] AS a ON a.ArchivedItem = r.id AND a.ArchivedType = 0
				JOIN
					[AssessmentStatus] AS s ON s.[ResponseId] = r.id
				LEFT OUTER JOIN
					[ModerationManualResponseReleases] AS mr ON  mr.ResponseId = r.id
				LEFT OUTER JOIN [dbo].[tbl_StudentAssessorResponse] as sar on r.id = sar.assessmentResponseId
WHERE 
 (r.StudentId = @studentId AND ([sar].studentId IS NULL OR [sar].studentId =@studentId))  
				AND
					ou.UserId = @UserId 
				AND
					ou.DeletedBy IS NULL 
				AND
					a.Id IS NULL 
				AND
					((s.CurrentStatus = 0 AND r.studentId = @UserId) OR s.CurrentStatus = 1)
				AND 
					((r.visibleToTutor = 0 AND aarpe.UserID IS NOT NULL) OR (r.visibleToTutor = 1))
				AND
					(aa.Peer IS NULL OR aa.Peer = 0) 
				AND
					ouuf.OrganisationId IS NOT NULL
				),

				--user is reviewer for a peer response
				PeerVisibleResponses AS 
				(
				SELECT
					r.id AS Id,
					r.studentId AS submitterId,
					sar.studentId AS subjectId,
					s.CurrentStatus,
					mr.ResponseId AS modResponseId,
					mr.DateReleased
				FROM
					[dbo].[tbl_PeerReviewerResponse] AS pr
				INNER JOIN
					[dbo].[tbl_allocatedAssessmentsResponses] AS r ON pr.[AllocatedResponseId] = r.id
				INNER JOIN
					[dbo].[tbl_StudentAssessorResponse] AS sar ON r.Id = sar.assessmentResponseId
				LEFT OUTER JOIN
					[dbo].[ef_OrganisationUser] AS ouuf ON r.StudentId = ouuf.UserId AND ouuf.OrganisationId IS NULL
				LEFT OUTER JOIN
					[dbo].[Archiveds] AS a ON a.ArchivedItem = r.id AND a.ArchivedType = 0
				JOIN
					[AssessmentStatus] AS s ON s.[ResponseId] = r.id
				LEFT OUTER JOIN
					[ModerationManualResponseReleases] AS mr ON  mr.ResponseId = r.id
				WHERE 
					pr.ReviewerId= @UserId 
				AND
					sar.studentId = @StudentId
				AND
					ouuf.OrganisationId IS NOT NULL
				AND
					((s.CurrentStatus = 0 AND r.studentId = @UserId) OR s.CurrentStatus = 1)
				),
				OrgH AS
				(
				SELECT top 1
					o.orgid AS id,
					o.id AS guidid
				FROM
					[dbo].[ef_Organisation] AS o
				INNER JOIN
					[dbo].[ef_OrganisationUser] AS ou ON ou.organisationid = o.id 
				WHERE
					o.type=0
				AND
					ou.userid = @UserId
				AND
					ou.DeletedBy IS NULL
				AND
					o.orgid IS NOT NULL
				AND
					o.deletedby IS NULL
				UNION ALL 
				SELECT
					o.id,
					o2.id AS guidid 
				FROM
					[dbo].[tbl_orgGroups] AS o
				INNER JOIN
					[dbo].[ef_Organisation] AS o2 ON o.id = o2.orgid AND o2.deletedby IS NULL AND o2.type=0
				INNER JOIN
					OrgH AS oh ON o.parentId = oh.id
				),

				OrganisationalNormalResponses AS 
				(
				SELECT
					r.id AS Id,
					r.studentId AS submitterId,
					r.studentId AS subjectId,
					s.CurrentStatus,
					mr.ResponseId AS modResponseId,
					mr.DateReleased
				FROM
					[dbo].[tbl_allocatedAssessmentsResponses] AS r
				INNER JOIN
					[dbo].[ef_OrganisationUser] AS ou ON r.studentId = ou.userid
				INNER JOIN
					OrgH AS oh ON ou.organisationid = oh.guidid
				INNER JOIN
					dbo.tbl_allocatedAssessments AS aa ON r.allocatedAssessmentId = aa.id
				INNER JOIN
					@Tvp AS tvp ON r.allocatedAssessmentId = tvp.IntId
				LEFT OUTER JOIN
					[dbo].[ef_OrganisationUser] AS ouuf ON r.StudentId = ouuf.UserId AND ouuf.OrganisationId IS NULL
				LEFT OUTER JOIN
					[dbo].[Archiveds] AS a ON a.ArchivedItem = r.id AND a.ArchivedType = 0
				JOIN
					[AssessmentStatus] AS s ON s.[ResponseId] = r.id
				LEFT OUTER JOIN
					[ModerationManualResponseReleases] AS mr ON  mr.ResponseId = r.id
				LEFT OUTER JOIN [dbo].[tbl_StudentAssessorResponse] as sar on r.id = sar.assessmentResponseId
				where 
				(r.StudentId = @studentId AND ([sar].studentId IS NULL OR [sar].studentId =@studentId))
				AND
					a.Id IS NULL 
				AND
					((s.CurrentStatus = 0 AND r.studentId = @UserId) OR s.CurrentStatus = 1)
				AND
					(aa.Peer IS NULL OR aa.Peer = 0)  
				AND
					ouuf.OrganisationId IS NOT NULL
				), 

				OrganisationalPeerResponses AS 
				(
				SELECT
					r.id AS Id,
					r.studentId AS submitterId,
					sar.studentId AS subjectId,
					s.CurrentStatus,
					mr.ResponseId AS modResponseId,
					mr.DateReleased
				FROM
					[dbo].[tbl_StudentAssessorResponse] AS sar
				INNER JOIN
					[dbo].[tbl_allocatedAssessmentsResponses] AS r ON sar.assessmentResponseId = r.id
				INNER JOIN
					@Tvp AS tvp ON r.allocatedAssessmentId = tvp.IntId
				LEFT OUTER JOIN
					[dbo].[ef_OrganisationUser] AS ouuf ON r.StudentId = ouuf.UserId AND ouuf.OrganisationId IS NULL
				INNER JOIN
					[dbo].[ef_OrganisationUser] AS ou ON r.studentId = ou.userid
				INNER JOIN
					OrgH AS oh ON ou.organisationid = oh.guidid
				INNER JOIN
					dbo.tbl_allocatedAssessments AS aa ON r.allocatedAssessmentId = aa.id
				LEFT OUTER JOIN
					[dbo].[Archiveds] AS a ON a.ArchivedItem = r.id AND a.ArchivedType = 0
				JOIN
					[AssessmentStatus] AS s ON s.[ResponseId] = r.id
				LEFT OUTER JOIN
					[ModerationManualResponseReleases] AS mr ON  mr.ResponseId = r.id
				WHERE 
					sar.studentId = @StudentId
				AND
					a.Id IS NULL 
				AND
					((s.CurrentStatus = 0 AND r.studentId = @UserId) OR s.CurrentStatus = 1)
				AND
					aa.Peer = 1
				AND
					ouuf.OrganisationId IS NOT NULL
				), 

				MSFResponses AS 
				(
				SELECT DISTINCT
					r.id AS Id,
					r.studentId AS submitterId,
					r.studentId AS subjectId,
					[AS].CurrentStatus,
					mr.ResponseId AS modResponseId,
					mr.DateReleased
				FROM
					tbl_AllocatedAssessmentTutors AS aat
				INNER JOIN
					ef_EmailInvite AS ei ON aat.AllocatedAssessmentId = ei.AllocatedAssessmentId 
				INNER JOIN
					dbo.tbl_allocatedAssessmentsResponses AS r ON r.allocatedAssessmentId = aat.AllocatedAssessmentId
				JOIN
					dbo.AssessmentStatus AS [AS]ON r.id = [AS].ResponseId AND [AS].CurrentStatus = 1
				LEFT OUTER JOIN
					[ModerationManualResponseReleases] AS mr ON  mr.ResponseId = r.id
				INNER JOIN
					@Tvp AS tvp ON r.allocatedAssessmentId = tvp.IntId
				WHERE 
					aat.UserId = @StudentId
				),

				OAVisibleResponses AS 
				(
				SELECT distinct
					r.id AS Id,
					r.studentId AS submitterId,
					sar.studentId AS subjectId,
					s.CurrentStatus,
					mr.ResponseId AS modResponseId,
					mr.DateReleased
				FROM
					[dbo].[ef_OrganisationUser] AS ou
				INNER JOIN
					[dbo].[ef_OrganisationUser] AS ouu ON ou.OrganisationId = ouu.OrganisationId
				INNER JOIN
					[dbo].[tbl_StudentAssessorResponse] AS sar ON sar.studentId = ouu.UserId
				INNER JOIN
					[dbo].[tbl_allocatedAssessmentsResponses] AS r ON sar.assessmentResponseId = r.id
				INNER JOIN
					@Tvp AS tvp ON r.allocatedAssessmentId = tvp.IntId
				INNER JOIN
					dbo.tbl_allocatedAssessments AS aa ON r.allocatedAssessmentId = aa.id AND coalesce(aa.assessorAssessment, 1) = 1
				LEFT OUTER JOIN
					[dbo].[ef_OrganisationUser] AS ouuf ON sar.StudentId = ouuf.UserId AND ouuf.OrganisationId IS NULL
				LEFT OUTER JOIN
					dbo.tbl_AllocatedAssessmentResponsePrivacyExceptions AS aarpe ON r.id = aarpe.allocatedAssessmentResponseId AND aarpe.UserID = @UserId
				LEFT OUTER JOIN
					[dbo].[Archiveds] AS a ON a.ArchivedItem = r.id AND a.ArchivedType = 0
				JOIN
					[AssessmentStatus] AS s ON s.[ResponseId] = r.id 
				LEFT OUTER JOIN
					[ModerationManualResponseReleases] AS mr ON  mr.ResponseId = r.id
				WHERE 
					sar.studentId = @StudentId
				AND
					ou.UserId = @UserId 
				AND
					ou.DeletedBy IS NULL 
				AND
					a.Id IS NULL 
				AND
					((s.CurrentStatus = 0 AND r.studentId = @UserId) OR s.CurrentStatus = 1)
				AND 
					((r.visibleToTutor = 0 AND aarpe.UserID IS NOT NULL) OR (r.visibleToTutor = 1))
				AND
					(aa.Peer IS NULL OR aa.Peer = 0) 
				AND
					ouuf.OrganisationId IS NOT NULL
				),

				OrganisationalOAResponses AS 
				(
				SELECT
					r.id AS Id,
					r.studentId AS submitterId,
					sar.studentId AS subjectId,
					s.CurrentStatus,
					mr.ResponseId AS modResponseId,
					mr.DateReleased
				FROM
					[dbo].[tbl_allocatedAssessmentsResponses] AS r
				INNER JOIN
					dbo.tbl_allocatedAssessments AS aa ON r.allocatedAssessmentId = aa.id  AND coalesce(aa.assessorAssessment, 1) = 1
				INNER JOIN
					@Tvp AS tvp ON r.allocatedAssessmentId = tvp.IntId
				INNER JOIN
					[dbo].[tbl_StudentAssessorResponse] AS sar ON sar.[assessmentResponseId] = r.id
				INNER JOIN
					[dbo].[ef_OrganisationUser] AS ou ON sar.studentId = ou.userid
				INNER JOIN
					OrgH AS oh ON ou.organisationid = oh.guidid
				LEFT OUTER JOIN
					[dbo].[ef_OrganisationUser] AS ouuf ON sar.StudentId = ouuf.UserId AND ouuf.OrganisationId IS NULL
				LEFT OUTER JOIN
					[dbo].[Archiveds] AS a ON a.ArchivedItem = r.id AND a.ArchivedType = 0
				JOIN
					[AssessmentStatus] AS s ON s.[ResponseId] = r.id
				LEFT OUTER JOIN
					[ModerationManualResponseReleases] AS mr ON  mr.ResponseId = r.id
				WHERE 
					sar.studentId = @StudentId
				AND
					a.Id IS NULL 
				AND
					((s.CurrentStatus = 0 AND r.studentId = @UserId) OR s.CurrentStatus = 1)
				AND
					(aa.Peer IS NULL OR aa.Peer = 0)  
				AND
					ouuf.OrganisationId IS NOT NULL
				),

				AllowedResponses As 
				(
				SELECT 
					Id, subjectId, submitterId, CurrentStatus, modResponseId, dateReleased
				FROM
					NormalVisibleResponses
				UNION ALL
				SELECT
					Id, subjectId, submitterId, CurrentStatus, modResponseId, dateReleased
				FROM
					PeerVisibleResponses
				UNION ALL
				SELECT
					Id, subjectId, submitterId, CurrentStatus, modResponseId, dateReleased
				FROM
					OrganisationalNormalResponses
				UNION ALL
				SELECT
					Id, subjectId, submitterId, CurrentStatus, modResponseId, dateReleased
				FROM
					OrganisationalPeerResponses
				UNION ALL
				SELECT
					Id, subjectId, submitterId, CurrentStatus, modResponseId, dateReleased
				FROM
					MSFResponses
				UNION ALL
				SELECT
					Id, subjectId, submitterId, CurrentStatus, modResponseId, dateReleased
				FROM
					StudentSubmitterVisibleResponses
				UNION ALL
				SELECT
					Id, subjectId, submitterId, CurrentStatus, modResponseId, dateReleased
				FROM
					StudentSubjectVisibleResponses
				UNION ALL
				SELECT
					Id, subjectId, submitterId, CurrentStatus, modResponseId, dateReleased
				FROM
					OAVisibleResponses
				UNION ALL
				SELECT
					Id, subjectId, submitterId, CurrentStatus, modResponseId, dateReleased
				FROM
					OrganisationalOAResponses
				)

				SELECT DISTINCT
					r.allocatedAssessmentId AS AllocationId, 
					rd.id AS ResponseId, 
					rd.submitterId,  --submitter
					CASE 
						WHEN r.AssessorName IS NOT NULL AND r.AssessorEmailAddress IS NOT NULL
						THEN CONCAT('Approved by ', r.AssessorName COLLATE DATABASE_DEFAULT)
						ELSE CONCAT('Completed by ', submitterFN.PropertyValueString COLLATE DATABASE_DEFAULT) 
					END AS SubmitterFirstName,
					CASE 
						WHEN r.AssessorName IS NOT NULL AND r.AssessorEmailAddress IS NOT NULL
						THEN CONCAT('(', r.AssessorEmailAddress, ')' COLLATE DATABASE_DEFAULT)
						ELSE submitterLN.PropertyValueString  COLLATE DATABASE_DEFAULT
					END AS SubmitterLastName,
					SubmitterRoles.RoleName AS SubmitterRoleName,
					subjectFN.PropertyValueString AS SubjectFirstName,
					subjectLN.PropertyValueString AS SubjectLastName,
					SubjectRoles.RoleName AS SubjectRoleName,
					rd.subjectId,
					r.dateSubmitted AS DateCompleted, 
					ala.Peer as IsPeer,
					ISNULL(r.ActualScore, 0) AS ActualMarks, 
					ISNULL(r.TotalScore, 0) AS TotalMarks, 
					r.AssessorName, 
					r.AssessorEmailAddress AS AssessorEmail,
					orgpl.PlacementArea AS PlacementArea,
					orgpl.PlacementProvider AS PlacementProvider, r.flaggedOn, r.flaggedBy,
					CASE WHEN rd.CurrentStatus IS NULL OR rd.CurrentStatus=0 THEN 1 ELSE 0 END AS IsDraft,
					CASE WHEN rd.modResponseId IS NOT NULL AND (rd.dateReleased IS NULL OR rd.dateReleased > getdate()) THEN 1 ELSE 0 END AS IsHeldBack,
					60 -- this time zone offset needs to come from a query, just not sure where
				FROM
					tbl_allocatedAssessmentsResponses AS R 
				INNER JOIN
					AllowedResponses AS rd ON r.id = rd.Id
				INNER JOIN
					aspnet_Profile AS submitterFN ON rd.submitterId = submitterFN.UserId AND submitterFN.PropertyName = 'FirstName' --submitter
				INNER JOIN
					aspnet_Profile AS submitterLN ON rd.submitterId = submitterLN.UserId AND submitterLN.PropertyName = 'LastName' -- submitter
				INNER JOIN
					aspnet_Profile AS subjectFN ON rd.subjectId = subjectFN.UserId AND subjectFN.PropertyName = 'FirstName' --subject
				INNER JOIN
					aspnet_Profile AS subjectLN ON rd.subjectId = subjectLN.UserId AND subjectLN.PropertyName = 'LastName' --subject
				INNER JOIN
					[dbo].[aspnet_UsersInRoles] AS SubmitterUir ON rd.submitterId = SubmitterUir.UserId --submitter
				INNER JOIN
					[dbo].[aspnet_Roles] AS SubmitterRoles ON SubmitterRoles.RoleId = SubmitterUir.RoleId
				INNER JOIN
					[dbo].[aspnet_UsersInRoles] AS SubjectUir ON rd.subjectId = SubjectUir.UserId --subject
				INNER JOIN
					[dbo].[aspnet_Roles] AS SubjectRoles ON SubjectRoles.RoleId = SubjectUir.RoleId
				INNER JOIN
					[dbo].[tbl_AllocatedAssessments] AS ala ON R.allocatedAssessmentId = ala.Id
				LEFT OUTER JOIN
					[dbo].[ef_OrganisationPlacement] AS orgpl ON ala.allocation = CAST(orgpl.organisationId AS nvarchar(MAX)) AND orgpl.SimulatedPractice = 0
				LEFT OUTER JOIN
					ef_EmailMeForLaterResponse er ON er.ResponseId = R.id --exclude draft email for later
				WHERE
					(rd.CurrentStatus = 1 OR er.Id IS NULL)");
			#endregion

			try
			{
				// Allocation ids go in as an IntIdList table-valued parameter whose IntId column
				// most CTEs filter on. Rows from other allocations are not attached anywhere,
				// because GetAssessmentModel picks responses by AllocationId.
				var dt = ToDatatable(allocatedAssessmentIds);

				var connectionString = await MyProgressConnectionStringProvider.GetConnectionStringAsync();
				using (var connection = new SqlConnection(connectionString))
				{
					// userId is the viewer and fills @UserId; whoForId fills @studentId and names
					// the person whose responses are listed.
					var responses =
						await connection.QueryAsync<Response>(
							sql,
							new
							{
								userId,
								tvp = dt!.AsTableValuedParameter("IntIdList"),
								studentId = whoForId
							});

					// ToList runs the date shift inside the using block, so the returned list is
					// complete before the connection closes.
					return responses.Select(p =>
					{
						var localTimeZone = TimeZoneInfo.Local;
						var offset = localTimeZone.GetUtcOffset(p.DateCompleted.GetValueOrDefault());

						// Each value is shifted by the zone offset in force at its own moment,
						// so values on either side of a daylight-saving change are converted.
						// A null DateCompleted looks up the offset of DateTime.MinValue, and
						// adding the offset to null leaves it null.
						p.DateCompleted += offset;

						return p;
					}).ToList();
				}
			}
			catch (Exception e)
			{
				// Unlike the other two handlers, this message names both the person and the viewer
				// before the exception is rethrown.
				Logger.LogError(e, $"Problem getting responses for user with ID {whoForId} by uset with ID {userId} from MyProgress database");
				throw;
			}
		}
	}
}
