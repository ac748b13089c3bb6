/*
 * Stores report rows and reads them back, with their servers, through SQL commands run by
 * AbstractDatabaseUtils on the DbAlias connection. Every report query starts from the shared
 * Select text and is turned into objects by Read, which maps columns by position. ReadServer maps
 * the seven server columns starting at a given offset, so both the joined report query (offset 11)
 * and GetServerById (offset 0) can use it. Create and Update both go through Write, which stamps
 * the caller's report with a new ModifiedDate before sending it. AccessLevel is read from
 * configuration again on every access.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SYNEMEX.Library.Base;
using SYNEMEX.Library.DAO.MsSQL;
using SYNEMEX.SSRS.Domain;
using SYNEMEX.SSRS.Domain.DataContracts;

namespace SYNEMEX.SSRS.DAO.MsSQL
{
    /// <summary>
    /// Report definitions in dbo.tbl_ssrsReports and their servers in dbo.tbl_ssrsServers (see
    /// ssrs.sql) on the "defaultDatabase" connection. The appSetting SsrsAccessLevel (an
    /// AccessLevelType name) sets the access level; it is ReadWrite when absent.
    /// </summary>
    public class SsrsDao : ISsrsDao
    {
        public const string DbAlias = "defaultDatabase";
        /// <summary>
        /// Read depends on this column order, using ordinals 0 to 10 for the report and 11 to 17
        /// for the server. Adding or moving a column means shifting those ordinals. Because of the
        /// LEFT JOIN, a report whose server row is missing comes back with s.id as NULL.
        /// </summary>
        private const string Select = @"
SELECT r.id, r.name, r.description, r.cssStyle, r.reportType, r.remoteId, r.modifiedDate, r.persistentProperty,
       r.parameterOption, r.visible, r.showToolbar, s.id, s.name, s.url, s.folder, s.userName, s.password, s.domain
FROM dbo.tbl_ssrsReports r LEFT JOIN dbo.tbl_ssrsServers s ON s.id = r.ssrsServerID";

        public AccessLevelType AccessLevel
        {
            get
            {
                AccessLevelType level;
                // A missing setting (null) or a name that does not match a member falls back to
                // ReadWrite. Enum.TryParse also accepts a number string, so "7" gives that numeric
                // value even when no member has it.
                return Enum.TryParse(ConfigurationManager.AppSettings["SsrsAccessLevel"], out level) ? level : AccessLevelType.ReadWrite;
            }
        }

        /// <summary>
        /// Every settable property of a report, or none when the store is read only.
        /// </summary>
        public List<string> EditableProperties
        {
            get
            {
                // GetSetMethod() returns only public setters, so the list names the public
                // properties that have a public setter. Any level other than ReadOnly gives the
                // full list.
                return AccessLevel == AccessLevelType.ReadOnly
                    ? new List<string>()
                    : typeof(SsrsReport).GetProperties().Where(p => p.GetSetMethod() != null).Select(p => p.Name).ToList();
            }
        }

        public Guid Create(SsrsReport report)
        {
            // The key is made here rather than by the database. It is handed back only after the
            // insert has run, and it is not written into report.Id.
            Guid id = Guid.NewGuid();
            Write("INSERT INTO dbo.tbl_ssrsReports (id, name, description, cssStyle, reportType, remoteId, modifiedDate, persistentProperty, parameterOption, visible, showToolbar, ssrsServerID) " +
                  "VALUES (@id, @name, @description, @cssStyle, @reportType, @remoteId, @modifiedDate, @persistentProperty, @parameterOption, @visible, @showToolbar, @ssrsServerID)", id, report);
            return id;
        }

        public void Update(SsrsReport report)
        {
            // report.Id must have a value, or .Value throws before any SQL is sent. If the id
            // matches no row, the statement changes nothing.
            Write("UPDATE dbo.tbl_ssrsReports SET name = @name, description = @description, cssStyle = @cssStyle, reportType = @reportType, remoteId = @remoteId, " +
                  "modifiedDate = @modifiedDate, persistentProperty = @persistentProperty, parameterOption = @parameterOption, visible = @visible, showToolbar = @showToolbar, " +
                  "ssrsServerID = @ssrsServerID WHERE id = @id", report.Id.Value, report);
        }

        public void Delete(Guid id)
        {
            var command = new SqlCommand("DELETE FROM dbo.tbl_ssrsReports WHERE id = @id");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public void DeleteAll()
        {
            // Removes every report row; rows in dbo.tbl_ssrsServers are left alone.
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, new SqlCommand("DELETE FROM dbo.tbl_ssrsReports"));
        }

        public SsrsReport GetById(Guid id)
        {
            var command = new SqlCommand(Select + " WHERE r.id = @id");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
            // Read loads all matching rows first; FirstOrDefault then returns null when there is
            // none.
            return Read(command).FirstOrDefault();
        }

        public SsrsReport GetByReportType(string reportType)
        {
            var command = new SqlCommand(Select + " WHERE r.reportType = @reportType");
            command.Parameters.Add("@reportType", SqlDbType.NVarChar).Value = reportType;
            // The query has no ORDER BY, so if several rows share a reportType, which one comes
            // first is up to the database.
            return Read(command).FirstOrDefault();
        }

        public List<SsrsReport> GetAll(bool includeNotVisible)
        {
            // With includeNotVisible false, only rows with visible = 1 are kept; in both cases the
            // rows are ordered by name.
            var command = new SqlCommand(Select + (includeNotVisible ? "" : " WHERE r.visible = 1") + " ORDER BY r.name");
            return Read(command);
        }

        public List<SsrsReport> GetByReportServer(SsrsServer server)
        {
            var command = new SqlCommand(Select + " WHERE r.ssrsServerID = @ssrsServerID ORDER BY r.name");
            // Both server and server.Id must be non-null; otherwise this line throws before the
            // query runs.
            command.Parameters.Add("@ssrsServerID", SqlDbType.UniqueIdentifier).Value = server.Id.Value;
            return Read(command);
        }

        public SsrsServer GetServerById(Guid id)
        {
            // The columns come in the same order as the server part of Select, which lets
            // ReadServer start at offset 0.
            var command = new SqlCommand("SELECT id, name, url, folder, userName, password, domain FROM dbo.tbl_ssrsServers WHERE id = @id");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                // Returns null when no row matches; the using block closes the reader after the
                // single row is mapped.
                return reader.Read() ? ReadServer(reader, 0) : null;
            }
        }

        private static void Write(string sql, Guid id, SsrsReport report)
        {
            // Changes the caller's object as well as the row, so after Create or Update the caller
            // sees the new local time. The SQL datetime type rounds to about 3 ms, so a later read
            // can differ slightly from this value.
            report.ModifiedDate = DateTime.Now;
            var command = new SqlCommand(sql);
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
            command.Parameters.Add("@name", SqlDbType.NVarChar).Value = report.Name;
            // A SqlParameter whose Value is null counts as not supplied and makes the command
            // fail, so optional strings are sent as DBNull. Name and ReportType are passed as they
            // are and so must be non-null.
            command.Parameters.Add("@description", SqlDbType.NVarChar).Value = (object)report.Description ?? DBNull.Value;
            command.Parameters.Add("@cssStyle", SqlDbType.NVarChar).Value = (object)report.CssStyle ?? DBNull.Value;
            command.Parameters.Add("@reportType", SqlDbType.NVarChar).Value = report.ReportType;
            command.Parameters.Add("@remoteId", SqlDbType.NVarChar).Value = (object)report.RemoteId ?? DBNull.Value;
            command.Parameters.Add("@modifiedDate", SqlDbType.DateTime).Value = report.ModifiedDate;
            command.Parameters.Add("@persistentProperty", SqlDbType.NVarChar).Value = (object)report.PersistentProperty ?? DBNull.Value;
            // The enum is stored as its integer, and Read casts it back, so renumbering the enum's
            // members changes the meaning of rows already stored.
            command.Parameters.Add("@parameterOption", SqlDbType.Int).Value = (int)report.ParameterOption;
            command.Parameters.Add("@visible", SqlDbType.Bit).Value = report.Visible;
            command.Parameters.Add("@showToolbar", SqlDbType.Bit).Value = report.ShowToolbar;
            // A report with no server, or a server without an Id, is stored with a NULL server
            // reference.
            command.Parameters.Add("@ssrsServerID", SqlDbType.UniqueIdentifier).Value = (object)report.SsrsServer?.Id ?? DBNull.Value;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        private static List<SsrsReport> Read(SqlCommand command)
        {
            var reports = new List<SsrsReport>();
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                while (reader.Read())
                {
                    // Name and ReportType are read without a null check; Read expects those
                    // columns never to be NULL.
                    reports.Add(new SsrsReport
                    {
                        Id = reader.GetGuid(0),
                        Name = reader.GetString(1),
                        Description = reader.IsDBNull(2) ? null : reader.GetString(2),
                        CssStyle = reader.IsDBNull(3) ? null : reader.GetString(3),
                        ReportType = reader.GetString(4),
                        RemoteId = reader.IsDBNull(5) ? null : reader.GetString(5),
                        ModifiedDate = reader.GetDateTime(6),
                        PersistentProperty = reader.IsDBNull(7) ? null : reader.GetString(7),
                        ParameterOption = (SsrsReport.ReportParameterDisplayOptions)reader.GetInt32(8),
                        Visible = reader.GetBoolean(9),
                        ShowToolbar = reader.GetBoolean(10),
                        SsrsServer = reader.IsDBNull(11) ? null : ReadServer(reader, 11)
                    });
                }
            }
            return reports;
        }

        /// <summary>
        /// first is the ordinal of the server's id. The next six columns must be name, url, folder,
        /// userName, password and domain, with name and url never NULL.
        /// </summary>
        private static SsrsServer ReadServer(IDataReader reader, int first)
        {
            return new SsrsServer
            {
                Id = reader.GetGuid(first),
                Name = reader.GetString(first + 1),
                Url = reader.GetString(first + 2),
                Folder = reader.IsDBNull(first + 3) ? null : reader.GetString(first + 3),
                UserName = reader.IsDBNull(first + 4) ? null : reader.GetString(first + 4),
                Password = reader.IsDBNull(first + 5) ? null : reader.GetString(first + 5),
                Domain = reader.IsDBNull(first + 6) ? null : reader.GetString(first + 6)
            };
        }
    }
}
