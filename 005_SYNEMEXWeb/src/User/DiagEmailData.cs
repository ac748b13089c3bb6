/*
 * Supplies static SQL Server queries for three jobs: keeping email templates and their drafts,
 * logging and listing sent emails with user name lookups, and reading the skills-assessment table
 * to find who assessed whom and how many competencies were covered. Every method opens its own
 * connection or command and runs one or two statements. It returns a DataSet, a count, a list, a
 * flag or a string, or nothing for writes. The class holds no fields, so calls can be made in any
 * order. Template data moves in pairs: saveTemplate writes what GetTemplate reads, and
 * saveTemporary writes what GetTemporary reads, each keyed by organisation, cycle and template
 * type. The assessment queries work on rows that carry an AssessorId and a UserId; equal ids mark
 * a self-assessment, and unequal ids mark one user rating another.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Web.Profile;


namespace SYNEMEX.Web.User
{
    static class DiagEmailData
    {
        /// <summary>
        /// Adds a string parameter to a command, using an empty string for null
        /// </summary>
        /// <param name="command">The command</param>
        /// <param name="name">The parameter name</param>
        /// <param name="value">The parameter value</param>
        private static void AddParameter(DbCommand command, string name, string value)
        {
            // Creating the parameter from the command gives a parameter of the command's own
            // provider, so the same helper serves both the SqlCommand objects built with new and
            // the DbCommand objects returned by CreateCommand.
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Null becomes an empty string, so the database compares against '' rather than NULL.
            // A null type therefore matches rows whose TemplateType is empty, where a NULL value
            // would match no row under an = comparison.
            parameter.Value = (object)value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Gets Template
        /// </summary>
        /// <param name="orgId">The ID of the organisation</param>
        /// <param name="cycleId">The ID of the cycle</param>
        /// <returns></returns>
        internal static DataSet GetTemplate(int orgId, int cycleId, string type)
        {
            // Stays null only when the first fill leaves the DataSet without any table; otherwise
            // the filled DataSet is returned, possibly with zero rows.
            DataSet userDatastoreDs = null;
            DataSet ds = new DataSet();
            // Each query gets its own connection, and the using block disposes it even if Fill
            // throws.
            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Organisation and cycle are ints written straight into the SQL text, while the
                // template type goes in as the @type parameter.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT [emailTemplate],[emailSubject] FROM [dbo].[dorranix_emailTemplate] WHERE ([orgId] = " + orgId + " AND [cycleId] = " + cycleId + " AND TemplateType = @type)", thisConnection))
                {
                    AddParameter(myCommand.SelectCommand, "@type", type);
                    // Fill adds a table named emailTemplate with the emailTemplate and
                    // emailSubject columns. The table is built from the result schema even when no
                    // row matches, so the table-count check below normally passes.
                    myCommand.Fill(ds, "emailTemplate");
                    thisConnection.Close();
                }
            }

            if (ds.Tables.Count > 0)
            {
                // An organisation-specific template wins; the fallback below is tried only when
                // that first query returned no rows.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    userDatastoreDs = ds;
                }
                else
                {
                    using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
                    {
                        // The fallback keeps the cycle and type but looks at organisation 0, the
                        // row that saveTemplate writes when called with orgId 0. Example: orgId 7,
                        // cycleId 3, no row for 7 → the rows for orgId 0, cycleId 3 and the same
                        // type are read instead.
                        using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT [emailTemplate],[emailSubject] FROM [dbo].[dorranix_emailTemplate] WHERE ([orgId] = 0 AND [cycleId] = " + cycleId + " AND TemplateType = @type)", thisConnection))
                        {
                            AddParameter(myCommand.SelectCommand, "@type", type);
                            // Filling the same DataSet under the same table name appends to the
                            // existing, empty emailTemplate table, so Tables[0] ends up holding
                            // the fallback rows.
                            myCommand.Fill(ds, "emailTemplate");
                            thisConnection.Close();
                        }
                    }
                    // Returned even if the fallback also found nothing, so a caller must check
                    // Rows.Count before reading a row.
                    userDatastoreDs = ds;
                }
                
            }
            return userDatastoreDs;
           
        }


        /// <summary>
        /// get the email history of the user
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        internal static DataSet getEmailHistory(string userId)
        {

            DataSet userDatastoreDs = null;

            // The result table is built by hand rather than filled. Columns made without a type
            // are string columns, so every value set below is held as text in the returned
            // DataSet.
            DataSet ds4 = new DataSet();
            DataTable dt = new DataTable();
            DataColumn f11 = new DataColumn("dateTime");
            DataColumn f22 = new DataColumn("Type");
            DataColumn f33 = new DataColumn("name");
            DataColumn f44 = new DataColumn("cycleId");
            dt.Columns.Add(f11);
            dt.Columns.Add(f22);
            dt.Columns.Add(f33);
            dt.Columns.Add(f44);
            ds4.Tables.Add(dt);

            // The inner join drops any sent-email row whose orgId has no matching group. ORDER BY
            // puts the newest first, and rows are added in reader order, so the table keeps that
            // order.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT     tbl_orgGroups.name, dorranix_emails.cycleId, dorranix_emails.dateTime, Type\r\n" +
"FROM         dorranix_emails INNER JOIN\r\n                      tbl_orgGroups ON dorranix_emails.orgId = tbl_orgGroups.id\r\n" +
                "WHERE     (dorranix_emails.userId LIKE @userId) ORDER BY dorranix_emails.dateTime DESC");
            // The id is matched with LIKE, so % or _ inside userId act as wildcards. A null userId
            // becomes '' and matches only empty ids.
            AddParameter(dbCommand2, "@userId", userId);
            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {
                    DataRow newrow = dt.NewRow();
                    // The cast needs a real DateTime. A NULL dateTime comes back as DBNull and
                    // throws InvalidCastException, as does a NULL cycleId in Convert.ToInt32
                    // below. A NULL name or Type turns into an empty string through ToString.
                    newrow["dateTime"] = (DateTime)reader["dateTime"];
                    newrow["name"] = reader["name"].ToString();
                    newrow["Type"] = reader["Type"].ToString();
                    newrow["cycleId"] = Convert.ToInt32(reader["cycleId"]);
                    dt.Rows.Add(newrow);
                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            // Always returns a DataSet with one table, which is empty when the user has no logged
            // emails.
            userDatastoreDs = ds4;

            return userDatastoreDs;
        }

        /// <summary>
        /// Saves the email template to the database
        /// </summary>
        /// <param name="orgId">The ID of the organisation</param>
        /// <param name="cycleId">The ID of the cycle</param>
        /// <param name="subject">The email subject</param>
        /// <param name="content">The email content</param>
        internal static void saveTemplate(int orgId, int cycleId, string subject, string content, string type)
        {

            // The delete runs before the insert so the new row is the only one for this
            // organisation, cycle and type; the other order would remove the row just written. The
            // two statements run separately, so if the insert throws, the key is left with no
            // template.
            using (SqlCommand rowInsert1 = new System.Data.SqlClient.SqlCommand("DELETE FROM [dbo].[dorranix_emailTemplate] WHERE ([orgId]= " + orgId + " AND [cycleId] = " + cycleId + " AND [TemplateType] = @type)"))
            {
                AddParameter(rowInsert1, "@type", type);
                SYNEMEX.Data.DB.ExecuteNonQuery((DbCommand)rowInsert1);
            }
            using (SqlCommand rowInsert = new System.Data.SqlClient.SqlCommand("INSERT INTO [dbo].[dorranix_emailTemplate]\r\n           ([orgId]\r\n           ,[cycleId]\r\n           ,[emailTemplate]\r\n" +
                                       "           ,[emailSubject],[TemplateType])\r\n     VALUES\r\n           (" + orgId + "," + cycleId + ",@content,@subject,@type)"))
            {
                // Null content or subject is stored as an empty string.
                AddParameter(rowInsert, "@content", content);
                AddParameter(rowInsert, "@subject", subject);
                AddParameter(rowInsert, "@type", type);
                SYNEMEX.Data.DB.ExecuteNonQuery((DbCommand)rowInsert);
            }
        }

        /// <summary>
        /// Saves the email template in a draft form
        /// </summary>
        /// <param name="orgId">The ID of the organisation</param>
        /// <param name="cycleId">The ID of the cycle</param>
        /// <param name="subject">The email subject</param>
        /// <param name="content">The email content</param>
        internal static void saveTemporary(int orgId, int cycleId, string subject, string content, string type)
        {
            // Drafts live in dorranix_emailLog, not in the template table, and are replaced in the
            // same delete-then-insert way. One draft is kept per orgId, cycleId and type.
            using (SqlCommand rowInsert1 = new System.Data.SqlClient.SqlCommand("DELETE FROM [dbo].[dorranix_emailLog] WHERE [orgId]= " + orgId + " AND [cycleId] = " + cycleId + " AND TemplateType = @type"))
            {
                AddParameter(rowInsert1, "@type", type);
                // As with saveTemplate, if the insert below throws after this delete, no draft
                // remains for the key.
                SYNEMEX.Data.DB.ExecuteNonQuery((DbCommand)rowInsert1);
            }
            using (SqlCommand rowInsert = new System.Data.SqlClient.SqlCommand("INSERT INTO [dbo].[dorranix_emailLog]\r\n           ([orgId]\r\n           ,[cycleId]\r\n           ,[emailTemplate]\r\n" +
                                        "           ,[emailSubject],[TemplateType])\r\n     VALUES\r\n           (" + orgId + "," + cycleId + ",@content,@subject,@type)"))
            {
                AddParameter(rowInsert, "@content", content);
                AddParameter(rowInsert, "@subject", subject);
                AddParameter(rowInsert, "@type", type);
                SYNEMEX.Data.DB.ExecuteNonQuery((DbCommand)rowInsert);
            }
        }


        /// <summary>
        /// Gets temporary template
        /// </summary>
        /// <param name="orgId">The ID of the organisation</param>
        /// <param name="cycleId">The ID of the cycle</param>
        /// <returns></returns>
        internal static DataSet GetTemporary(int orgId, int cycleId, string type)
        {
            // Null is returned only if the first fill produced no table. After the fallback, the
            // returned DataSet may still hold an empty table.
            DataSet userDatastoreDs = null;
            DataSet ds = new DataSet();
            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // The stored draft is read first, from the same table that saveTemporary writes.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT [emailTemplate],[emailSubject] FROM [dbo].[dorranix_emailLog] WHERE ([orgId] = " + orgId + " AND [cycleId] = " + cycleId + " AND TemplateType=@type)", thisConnection))
                {
                    AddParameter(myCommand.SelectCommand, "@type", type);
                    myCommand.Fill(ds, "emailTemplate");
                    thisConnection.Close();
                }
            }

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    userDatastoreDs = ds;
                }
                else
                {
                    using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
                    {
                        // This fallback differs from GetTemplate's. It reads the template table,
                        // not the draft table, at orgId 0 and cycleId 0 with no type filter, so
                        // rows of every type may come back. Example: no draft for org 7, cycle 3,
                        // type X → all templates stored under org 0, cycle 0 are returned, and
                        // Rows[0] is whichever row the server returns first.
                        using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT [emailTemplate],[emailSubject] FROM [dbo].[dorranix_emailTemplate] WHERE ([orgId] = 0 AND [cycleId] = 0)", thisConnection))
                        {
                            // Appends to the empty emailTemplate table left by the first fill, as
                            // in GetTemplate.
                            myCommand.Fill(ds, "emailTemplate");
                            thisConnection.Close();
                        }
                    }
                    userDatastoreDs = ds;
                }
            }
            return userDatastoreDs;
        }

        /// <summary>
        /// get the user name based on their id
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static string getUserName(string name)
        {
            string str = "";

            // The id arrives as a string and is compared with the UserId column of the ASP.NET
            // membership users table, so SQL Server converts the text before matching.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT \r\n      [UserName]\r\n      \r\n  FROM [dbo].[aspnet_Users]\r\nWHERE [UserId] = @userId");
            AddParameter(dbCommand2, "@userId", name);

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                // If several rows came back, the last one wins; with no match the result stays the
                // empty string.
                while (reader.Read())
                {

                    str = reader["UserName"].ToString();
                   
                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return str;
        }

        /// <summary>
        /// get the full name of the user based on their user id
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static string getName(string name)
        {
            string str = "";

            // Each matching profile row adds one part of the name. Without ORDER BY, the server
            // decides whether the first or the last name comes first.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT [PropertyValueString]\r\n  FROM [dbo].[aspnet_Profile]\r\n\r\n" +
                    "WHERE UserId = @userId AND (PropertyName = 'FirstName' OR PropertyName = 'LastName')");
            AddParameter(dbCommand2, "@userId", name);
            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {

                    // Each value is appended after a space, so first name Ann and last name Lee
                    // give " Ann Lee" with a leading space. A NULL value adds only the space,
                    // since DBNull concatenates as empty text.
                    str = str + " " + reader["PropertyValueString"];

                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);
            // Only a user with no matching rows gets the fixed default label; a user whose rows
            // hold only NULL values gets a string of spaces instead.
            if(str=="")
            {
                str = "DORRANIX Member";
            }
            return str;
        }

        /// <summary>
        /// Inserts a record to the database including the user id, organisation id, cycle id and timestamp.
        /// This is used for tracking the number of emails that are sent.
        /// </summary>
        /// <param name="strId">The id of the user</param>
        /// <param name="orgId">The organisation id</param>
        /// <param name="cycleId">The current cycle</param>
        public static void insertRecord(string strId, int orgId, int cycleId, string type)
        {
            
                
            string x;
            // The server's local time is used, not UTC.
            DateTime currdate = System.DateTime.Now;
            // The en-GB culture fixes the month name to English whatever the current thread
            // culture is, so the text placed in the SQL does not vary with the culture the web
            // process runs under.
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-GB");

            // The pattern gives a two-digit day, the full month name, a four-digit year and
            // 24-hour time. This string is placed as a quoted literal in the INSERT below.
            x = currdate.ToString("dd MMMM yyyy HH:mm:ss", provider);

            // Each call adds one row, so counting rows per user, organisation, cycle and type
            // gives the number of emails logged; getEmailHistory lists these rows.
            using (SqlCommand rowInsert = new System.Data.SqlClient.SqlCommand("INSERT INTO [dbo].[dorranix_emails]\r\n           ([userId]\r\n           ,[orgId]\r\n           ,[cycleId]\r\n" +
                                        "           ,[dateTime],[Type])\r\n     VALUES\r\n           (@userId," + orgId + "," + cycleId + ",'" + x + "',@type)"))
            {
                AddParameter(rowInsert, "@userId", strId);
                AddParameter(rowInsert, "@type", type);
                SYNEMEX.Data.DB.ExecuteNonQuery((DbCommand)rowInsert);
            }
        }

        /// <summary>
        /// Check whether a user assesses any other user
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        internal static bool checkIfAssessor(Guid userId)
        {

            bool present = false;

            DataSet ds2 = new DataSet();

            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // The Guid is written into the SQL as its 36-character hyphenated text. Rows where
                // the user assessed someone else count; a self-assessment, where AssessorId equals
                // UserId, does not.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT [id] FROM [dbo].[tbl_diagnosticSkillsAssessments] WHERE AssessorId = '" + userId + "' AND UserId <> '" + userId + "'", thisConnection))
                {
                    myCommand.Fill(ds2, "assessor User");
                    thisConnection.Close();
                }
            }
            // One such row is enough for true; checkIfAssessed asks the mirrored question.
            if (ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0)
            {
                present = true;
            }
            return present;
        }

        /// <summary>
        /// Gets the number of competencies in the profile of a job role
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static int jobRoleCount(int id)
        {
            int roleCount = 0;

            // DISTINCT makes a competency listed twice in a role's profile count once. COUNT
            // always returns exactly one row, giving 0 for an unknown role, so the loop body runs
            // once.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT COUNT(DISTINCT competencyId) As Number\r\n  FROM [dbo].[dorranix_jobRolesProfile]\r\nWHERE ([JobRoleId] = " + id + ")");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {

                    roleCount = Convert.ToInt32(reader["Number"]);

                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return roleCount;
        }

        /// <summary>
        /// Gets the number of competencies under the default parent competencies
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static int jobRoleCountDef(int id)
        {
            int roleCount = 0;

            // Counts distinct child competencies of the nine parent ids written into the query.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT COUNT(DISTINCT id) As Number\r\n  FROM [dbo].[tbl_competencies]\r\n" +
                                                             "WHERE parentId = 2340 OR parentId = 2346 OR parentId = 2350 OR parentId = 2356 OR parentId = 2361 OR parentId = 2366 OR parentId = 2372 OR parentId = 2378 OR parentId = 2384");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {

                    roleCount = Convert.ToInt32(reader["Number"]);

                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return roleCount;
        }


        /// <summary>
        /// Gets the number of competencies the user has assessed for themselves
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        internal static int jobRoleAssessedCount(Guid userId)
        {
            int roleCount = 0;

            // Only self-assessments count: both UserId and AssessorId must equal the given user,
            // and only result rows with cycleId 2 are considered. A competency rated in several
            // such assessments counts once.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT     COUNT(DISTINCT tbl_diagnosticSkillsAssessmentResults.competencyId) AS Number\r\n" +
"FROM         tbl_diagnosticSkillsAssessmentResults INNER JOIN\r\n                      tbl_diagnosticSkillsAssessments ON tbl_diagnosticSkillsAssessmentResults.skillsAssessmentId = tbl_diagnosticSkillsAssessments.id\r\n" +
                "WHERE     (tbl_diagnosticSkillsAssessments.UserId = '" + userId + "') AND (tbl_diagnosticSkillsAssessments.AssessorId = '" + userId + "')  AND (tbl_diagnosticSkillsAssessmentResults.cycleId = 2)");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {

                    roleCount = Convert.ToInt32(reader["Number"]);

                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return roleCount;
        }
        

        /// <summary>
        /// Gets all users that have been rated by the given assessor
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static DataSet getRatedUsers(Guid id)
        {
            DataSet ds = new DataSet();

            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // DISTINCT lists each assessed user once, even when the assessor rated them in
                // several assessments. The filled table is named userLogIn.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT DISTINCT [UserId]   \r\n  FROM [dbo].[tbl_diagnosticSkillsAssessments]\r\n" +
                                                                                       "WHERE AssessorId = '" + id + "' AND UserId <> '" + id + "'", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }

            return ds;
        }


        /// <summary>
        /// Gets the assessments made by the given user for other users
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static DataSet GetDiagnostics(Guid id)
        {
            DataSet ds = new DataSet();

            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Uses the same filter as getRatedUsers but without DISTINCT, so there is one row
                // per assessment, carrying its id and both user ids.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT [id], [UserId], [AssessorId]  \r\n  FROM [dbo].[tbl_diagnosticSkillsAssessments]\r\n" +
                                                                                           "WHERE AssessorId = '" + id + "' AND UserId <> '" + id + "'", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }

            return ds;
        }
        

        /// <summary>
        /// Gets the assessments made by other users for the given user
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static DataSet GetRatedDiagnostics(Guid id)
        {
            DataSet ds = new DataSet();

            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Mirror of GetDiagnostics: the given user is the one assessed and the assessor
                // must be someone else, so self-assessments are left out.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT [id],  [UserId], [AssessorId]  \r\n  FROM [dbo].[tbl_diagnosticSkillsAssessments]\r\n" +
                                                                                           "WHERE AssessorId <> '" + id + "' AND UserId = '" + id + "'", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }

            return ds;
        }


        /// <summary>
        /// Gets the rated user if they have been rated by the given rater
        /// </summary>
        /// <param name="RaterId"></param>
        /// <param name="RatedId"></param>
        /// <returns></returns>
        internal static DataSet getRatedUsersNew(Guid RaterId, Guid RatedId)
        {
            DataSet ds = new DataSet();

            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Returns at most one row, since UserId is fixed and DISTINCT collapses
                // duplicates. A row exists only when RaterId has at least one assessment of
                // RatedId, so Rows.Count works as a yes-or-no check.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT DISTINCT [UserId]      \r\n  FROM [dbo].[tbl_diagnosticSkillsAssessments]\r\n" +
                                                                                    "WHERE AssessorId = '" + RaterId + "' AND UserId = '" + RatedId + "'", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }

            return ds;
        }

        /// <summary>
        /// Gets all users that have rated the current user
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static DataSet getRaterUsers(Guid id)
        {
            DataSet ds = new DataSet();

            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // There is no DISTINCT here, so an assessor who rated the user in two assessments
                // appears twice.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT \r\n      [AssessorId]\r\n      \r\n  FROM [dbo].[tbl_diagnosticSkillsAssessments]\r\n" +
                                                                "WHERE AssessorId <> '" + id + "' AND UserId = '" + id + "'", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }

            return ds;
        }

        /// <summary>
        /// Get the count of assessments rated by the current
        /// user.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="assessorId"></param>
        /// <returns></returns>
        internal static int getRatedAssessments(Guid userId, Guid assessorId)
        {
            int roleCount = 0;

            // userId is matched against AssessorId and assessorId against UserId, so the first
            // argument is the rater. The count covers distinct competencies with results in
            // cycleId 2 across every assessment between the pair, and a COUNT query with no match
            // still yields one row holding 0.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT     COUNT(DISTINCT tbl_diagnosticSkillsAssessmentResults.competencyId) AS number\r\n" +
"FROM         tbl_diagnosticSkillsAssessments INNER JOIN\r\n                      tbl_diagnosticSkillsAssessmentResults ON tbl_diagnosticSkillsAssessments.id = tbl_diagnosticSkillsAssessmentResults.skillsAssessmentId\r\n" +
                "WHERE     (tbl_diagnosticSkillsAssessments.AssessorId = '" + userId + "') AND (tbl_diagnosticSkillsAssessments.UserId = '" + assessorId + "') AND (tbl_diagnosticSkillsAssessmentResults.cycleId = 2)");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {
                    roleCount = Convert.ToInt32(reader["Number"]);
                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return roleCount;
        }

        /// <summary>
        /// Gets the ids of the assessments that are rated by the current user
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="assessorId"></param>
        /// <returns></returns>
        internal static List<int> GetRatedAssessmentIdList(Guid userId, Guid assessorId)
        {
            List<int> ids = new List<int>();

            // Uses the same argument mapping as getRatedAssessments. The inner join keeps only
            // assessments with at least one result row in cycleId 2, and DISTINCT collapses the
            // many result rows of one assessment into its single id.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT DISTINCT id\r\n" +
"FROM         tbl_diagnosticSkillsAssessments INNER JOIN\r\n                      tbl_diagnosticSkillsAssessmentResults ON tbl_diagnosticSkillsAssessments.id = tbl_diagnosticSkillsAssessmentResults.skillsAssessmentId\r\n" +
                "WHERE     (tbl_diagnosticSkillsAssessments.AssessorId = '" + userId + "') AND (tbl_diagnosticSkillsAssessments.UserId = '" + assessorId + "') AND (tbl_diagnosticSkillsAssessmentResults.cycleId = 2)");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {
                    ids.Add(Convert.ToInt32(reader["id"]));
                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return ids;

        }

        /// <summary>
        /// Gets the ids of the assessments that are rated by the current user for the given user
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="assessorId"></param>
        /// <returns></returns>
        internal static List<int> GetRatedAssessmentIdListNew(Guid userId, Guid assessorId)
        {
            List<int> ids = new List<int>();

            // Uses the same argument mapping, but with no join, so assessments with no results yet
            // are included too.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT     id\r\n" +
                "FROM         tbl_diagnosticSkillsAssessments WHERE   (AssessorId = '" + userId + "') AND (UserId = '" + assessorId + "')");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {
                    ids.Add(Convert.ToInt32(reader["id"]));
                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return ids;

        }


        /// <summary>
        ///  Gets the ids of the assessments that are rated by the current user for other users
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="assessorId"></param>
        /// <returns></returns>
        internal static List<int> GetRatedAssessmentIdListTest(Guid userId, Guid assessorId)
        {
            List<int> ids = new List<int>();

            // Lists every assessment the user made of someone else, leaving out the
            // self-assessment.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT     id\r\n" +
                "FROM         tbl_diagnosticSkillsAssessments WHERE   (AssessorId = '" + userId + "') AND (UserId != '" + userId + "')");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {
                    ids.Add(Convert.ToInt32(reader["id"]));
                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return ids;

        }

        /// <summary>
        /// Gets the ids of the assessments that are rated for the user by other users
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="assessorId"></param>
        /// <returns></returns>
        internal static List<int> GetRaterAssessmentIdListTest(Guid userId, Guid assessorId)
        {
            List<int> ids = new List<int>();

            // Lists every assessment of the user made by someone else.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT     id\r\n" +
                "FROM         tbl_diagnosticSkillsAssessments WHERE   (AssessorId != '" + userId + "') AND (UserId = '" + userId + "')");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {
                    ids.Add(Convert.ToInt32(reader["id"]));
                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return ids;

        }

        /// <summary>
        /// Gets the job role competency contra
        /// </summary>
        /// <param name="id">The id of the job role</param>
        /// <returns></returns>


        internal static DataSet jobRoleContra(int id)
        {
            DataSet ds = new DataSet();
            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Joins a job role's competencies to their children through parentId and keeps
                // only children named exactly Contra-indicators; the N prefix marks a Unicode
                // literal. Each returned id is a child competency that jobRoleContraCount can take
                // as its parent id.
                using (SqlDataAdapter myCommand = new SqlDataAdapter("SELECT     tbl_competencies.id\r\n" +
"FROM         dorranix_jobRoleCompetencies INNER JOIN\r\n                      tbl_competencies ON dorranix_jobRoleCompetencies.competencyId = tbl_competencies.parentId\r\n" +
                "WHERE     (dorranix_jobRoleCompetencies.jobRoleId =" + id + ") AND (tbl_competencies.name = N'Contra-indicators')", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }

            return ds;
        }
        /// <summary>
        /// Gets the number of competencies under the given parent, used to check for contra-indicators
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static int jobRoleContraCount(int id)
        {
            int roleCount = 0;

            // COUNT(*) counts every child row, duplicates included, and is 0 for a parent with no
            // children.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT COUNT(*) As Number FROM [dbo].[tbl_competencies] WHERE ([parentId] = " + id + ")");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {
                while (reader.Read())
                {

                    roleCount = Convert.ToInt32(reader["Number"]);

                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);

            return roleCount;
        }

        /// <summary>
        /// Check whether a user is assessed or not
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        internal static bool checkIfAssessed(Guid userId)
        {

            bool present = false;

            DataSet ds2 = new DataSet();

            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Mirror of checkIfAssessor: the result is true when anyone other than the user
                // has assessed them.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT [id] FROM [dbo].[tbl_diagnosticSkillsAssessments] WHERE AssessorId <> '" + userId + "' AND UserId = '" + userId + "'", thisConnection))
                {
                    myCommand.Fill(ds2, "assessor User");
                    thisConnection.Close();
                }
            }
            if (ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0)
            {
                present = true;
            }
            return present;
        }

        /// <summary>
        /// Gets the number of roles selected
        /// </summary>
        /// <param name="id">The id of the user</param>
        /// <param name="role">The type of the role that needs to be updated.Manager or Peer or Subordinate,etc.</param>
        /// <returns></returns>
        internal static int getRoleCount(Guid id, int role)
        {
            int roleCount = 0;

            // The WHERE removes self-assessments, GROUP BY counts rows per assessor type and user,
            // and HAVING keeps only the requested type and user. So at most one group survives,
            // and TOP 1 with ORDER BY picks it. Example: three type-2 rows from others plus one
            // type-2 self row → role 2 gives 3.
            DbCommand dbCommand2 = SYNEMEX.Data.DB.CreateCommand("SELECT   TOP 1  COUNT(*) AS ColumnNo, assessorType, UserId\r\n" +
"FROM         tbl_diagnosticSkillsAssessments\r\n" +
"WHERE     (UserId <> AssessorId)\r\n" +
"GROUP BY assessorType, UserId\r\n" +
                "HAVING      (assessorType = " + role + ") AND UserId = '" + id + " ' ORDER BY ColumnNo DESC");

            using (IDataReader reader = SYNEMEX.Data.DB.ExecuteReader(dbCommand2))
            {

                while (reader.Read())
                {

                    // When no group matches, the reader has no rows and 0 is returned.
                    roleCount = Convert.ToInt32(reader["ColumnNo"]);

                }
                reader.Close();
            }

            SYNEMEX.Data.DB.CloseConnection((SqlConnection)dbCommand2.Connection);
            return roleCount;
        }

        /// <summary>
        /// Gets the Manager Names
        /// </summary>
        /// <param name="id">The id of the user</param>
        /// <returns></returns>
        internal static DataSet getManagerNames(Guid id)
        {
            DataSet ds = new DataSet();
            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Returns AssessorId values, not names, for this user's rows of assessorType 1.
                // Unlike the queries above, there is no UserId <> AssessorId filter, so a self row
                // of this type appears as well.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT  AssessorId\r\n" +
"FROM         tbl_diagnosticSkillsAssessments\r\n" +
                "WHERE (assessorType = 1) AND UserId = '" + id + "' ", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }
            return ds;
        }

        /// <summary>
        /// Gets the Peer Names
        /// </summary>
        /// <param name="id">The id of the user</param>
        /// <returns></returns>
        internal static DataSet getPeerNames(Guid id)
        {
            DataSet ds = new DataSet();
            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Same shape as getManagerNames, filtering on assessorType 2 and keeping self
                // rows.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT  AssessorId\r\n" +
"FROM         tbl_diagnosticSkillsAssessments\r\n" +
                "WHERE (assessorType = 2) AND UserId = '" + id + "'", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }
            return ds;
        }

        /// <summary>
        /// Gets the Subordinates Names
        /// </summary>
        /// <param name="id">The id of the user</param>
        /// <returns></returns>
        internal static DataSet getSubordinateNames(Guid id)
        {
            DataSet ds = new DataSet();
            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Same shape, filtering on assessorType 3.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT  AssessorId\r\n" +
"FROM         tbl_diagnosticSkillsAssessments\r\n" +
                "WHERE (assessorType = 3) AND UserId = '" + id + "'", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }
            return ds;
        }

        /// <summary>
        /// Gets the Stakeholder Names
        /// </summary>
        /// <param name="id">The id of the user</param>
        /// <returns></returns>
        internal static DataSet getStakeHolderNames(Guid id)
        {
            DataSet ds = new DataSet();
            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Same shape, filtering on assessorType 4.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT  AssessorId\r\n" +
"FROM         tbl_diagnosticSkillsAssessments\r\n" +
                "WHERE (assessorType = 4) AND UserId = '" + id + "'", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }
            return ds;
        }

        /// <summary>
        /// Gets the Customer Names
        /// </summary>
        /// <param name="id">The id of the user</param>
        /// <returns></returns>
        internal static DataSet getCustomerNames(Guid id)
        {
            DataSet ds = new DataSet();
            using (SqlConnection thisConnection = (SqlConnection)SYNEMEX.Data.DB.CreateOpenConnection())
            {
                // Same shape, filtering on assessorType 5; turning the returned ids into names is
                // left to the caller.
                using (SqlDataAdapter myCommand = new System.Data.SqlClient.SqlDataAdapter("SELECT  AssessorId\r\n" +
"FROM         tbl_diagnosticSkillsAssessments\r\n" +
                "WHERE (assessorType = 5) AND UserId = '" + id + "'", thisConnection))
                {
                    myCommand.Fill(ds, "userLogIn");
                    thisConnection.Close();
                }
            }
            return ds;
        }
    }
}
