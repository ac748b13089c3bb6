/*
 * Reads and writes learning-area structures, their assignments, SCO entries, stored files and
 * certificate links with hand-built parameterised SQL commands. Each command runs through
 * AbstractDatabaseUtils on the DbAlias connection. The Fields list drives three places at once:
 * the SELECT in GetById and GetAll, the column and parameter lists Save builds, and the column
 * positions ReadStructures reads by index. Adding or moving a column therefore means changing all
 * three, together with the parameter block in Save. Every method builds its own command and keeps
 * nothing between calls, so Structure's repeated GetAll calls each go to the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using SYNEMEX.JALNEBEX.InputOutput.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain.DataContracts;
using SYNEMEX.Library.DAO.MsSQL;

namespace SYNEMEX.JALNEBEX.VLE.DAO.MsSQL
{
    /// <summary>
    /// The learning area in SQL Server (tables vle_Structure, vle_StructureAssignment,
    /// vle_ScoEntry, vle_Resource, vle_Certificate; see vle.sql) on the "defaultDatabase"
    /// connection. Register it in IoC for IStructureDao.
    /// </summary>
    public class StructureDao : IStructureDao
    {
        /// <summary>
        /// Connection alias handed to every AbstractDatabaseUtils call in this class.
        /// </summary>
        public const string DbAlias = "defaultDatabase";

        private const string Fields = "id, parentId, name, shortDescription, description, hasManifest, ready, ordinal, dateAdded, cost, " +
            "estimatedDurationMinutes, surveyLink, enableIos, compendleCourseId, certificateCompletion, certificateMastery, certificateText, " +
            "certificateShowOrgName, certificateShowStudentNumber, thisIsToCertifyCheck, thisIsToCertifyText, accreditationCheck, " +
            "accreditationText, authoriserName, certificateBackgroundPath, updatesLearningLog, learningLogText, thumbnailId, " +
            "accreditationLogoId, signatureImageId";

        public Structure GetById(Guid id)
        {
            var command = new SqlCommand("SELECT " + Fields + " FROM dbo.vle_Structure WHERE id = @id");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
            // FirstOrDefault turns an empty result into null, as IStructureDao promises.
            return ReadStructures(command).FirstOrDefault();
        }

        public List<Structure> GetAll(StructureOrder order)
        {
            // Every order breaks ties by name; any value other than DateAdded or Title, Ordinal
            // included, sorts by ordinal first.
            var orderBy = order == StructureOrder.DateAdded ? "dateAdded, name" : order == StructureOrder.Title ? "name" : "ordinal, name";
            return ReadStructures(new SqlCommand("SELECT " + Fields + " FROM dbo.vle_Structure ORDER BY " + orderBy));
        }

        public void Save(Structure structure)
        {
            SqlCommand command;
            // A structure with an Id is updated; if no row has that id, the UPDATE matches nothing
            // and no row is created.
            if (structure.Id.HasValue)
            {
                // Skip(1) drops id, so the SET list covers the other 29 columns, e.g. "parentId =
                // @parentId, name = @name, ..."; id appears only in the WHERE.
                command = new SqlCommand("UPDATE dbo.vle_Structure SET " +
                    string.Join(", ", Fields.Split(',').Skip(1).Select(f => f.Trim() + " = @" + f.Trim())) + " WHERE id = @id");
            }
            else
            {
                // The new Id is set on the caller's object before the insert runs, so the caller
                // sees it after Save returns.
                structure.Id = Guid.NewGuid();
                // Inserts all 30 columns, with parameter names built the same way as the UPDATE's:
                // "@id, @parentId, ...".
                command = new SqlCommand("INSERT INTO dbo.vle_Structure (" + Fields + ") VALUES (" +
                    string.Join(", ", Fields.Split(',').Select(f => "@" + f.Trim())) + ")");
            }
            // One parameter block serves both statements: the INSERT uses @id as a value, the
            // UPDATE in its WHERE.
            var p = command.Parameters;
            p.Add("@id", SqlDbType.UniqueIdentifier).Value = structure.Id.Value;
            // Nullable values are boxed first so ?? can swap a null for DBNull, which ADO.NET
            // needs to send SQL NULL.
            p.Add("@parentId", SqlDbType.UniqueIdentifier).Value = (object)structure.Parent ?? DBNull.Value;
            // Name is written as an empty string rather than NULL, which lets ReadStructures read
            // it with GetString and no null check.
            p.Add("@name", SqlDbType.NVarChar, 255).Value = structure.Name ?? string.Empty;
            p.Add("@shortDescription", SqlDbType.NVarChar, 500).Value = (object)structure.ShortDescription ?? DBNull.Value;
            // Size -1 means nvarchar(max).
            p.Add("@description", SqlDbType.NVarChar, -1).Value = (object)structure.Description ?? DBNull.Value;
            p.Add("@hasManifest", SqlDbType.Bit).Value = structure.HasManifest;
            p.Add("@ready", SqlDbType.Bit).Value = structure.Ready;
            p.Add("@ordinal", SqlDbType.Int).Value = structure.Ordinal;
            p.Add("@dateAdded", SqlDbType.DateTime).Value = structure.DateAdded;
            p.Add("@cost", SqlDbType.Money).Value = structure.Cost;
            // Stored as whole minutes: the cast truncates, so 90.75 minutes is stored as 90 and
            // reads back as one hour thirty.
            p.Add("@estimatedDurationMinutes", SqlDbType.Int).Value = structure.EstimatedDuration.HasValue ? (object)(int)structure.EstimatedDuration.Value.TotalMinutes : DBNull.Value;
            p.Add("@surveyLink", SqlDbType.NVarChar, 2083).Value = (object)structure.SurveyLink ?? DBNull.Value;
            p.Add("@enableIos", SqlDbType.Bit).Value = structure.EnableIos;
            p.Add("@compendleCourseId", SqlDbType.UniqueIdentifier).Value = (object)structure.CompendleCourseId ?? DBNull.Value;
            p.Add("@certificateCompletion", SqlDbType.Bit).Value = structure.CertificateCompletion;
            p.Add("@certificateMastery", SqlDbType.Bit).Value = structure.CertificateMastery;
            p.Add("@certificateText", SqlDbType.NVarChar, 255).Value = (object)structure.CertificateText ?? DBNull.Value;
            p.Add("@certificateShowOrgName", SqlDbType.Bit).Value = structure.CertificateShowOrgName;
            p.Add("@certificateShowStudentNumber", SqlDbType.Bit).Value = structure.CertificateShowStudentNumber;
            p.Add("@thisIsToCertifyCheck", SqlDbType.Bit).Value = structure.ThisIsToCertifyCheck;
            p.Add("@thisIsToCertifyText", SqlDbType.NVarChar, 60).Value = (object)structure.ThisIsToCertifyText ?? DBNull.Value;
            p.Add("@accreditationCheck", SqlDbType.Bit).Value = structure.AccreditationCheck;
            p.Add("@accreditationText", SqlDbType.NVarChar, 140).Value = (object)structure.AccreditationText ?? DBNull.Value;
            p.Add("@authoriserName", SqlDbType.NVarChar, 60).Value = (object)structure.AuthoriserName ?? DBNull.Value;
            p.Add("@certificateBackgroundPath", SqlDbType.NVarChar, 2083).Value = (object)structure.CertificateBackgroundPath ?? DBNull.Value;
            p.Add("@updatesLearningLog", SqlDbType.Bit).Value = structure.UpdatesLearningLog;
            p.Add("@learningLogText", SqlDbType.NVarChar, 255).Value = (object)structure.LearningLogText ?? DBNull.Value;
            p.Add("@thumbnailId", SqlDbType.UniqueIdentifier).Value = (object)structure.ThumbnailId ?? DBNull.Value;
            p.Add("@accreditationLogoId", SqlDbType.UniqueIdentifier).Value = (object)structure.AccreditationLogoId ?? DBNull.Value;
            p.Add("@signatureImageId", SqlDbType.UniqueIdentifier).Value = (object)structure.SignatureImageId ?? DBNull.Value;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public void Delete(Guid id)
        {
            // One batch deletes the rows that refer to the structure before the structure row
            // itself. The certificate delete outputs each removed resourceId into @resources, so
            // the next statement can delete those certificate PDFs from vle_Resource. The
            // structure's own images are left for Structure.Delete to remove.
            var command = new SqlCommand(@"
DECLARE @resources TABLE (resourceId uniqueidentifier);
DELETE FROM dbo.vle_StructureAssignment WHERE structureId = @id;
DELETE FROM dbo.vle_ScoEntry WHERE structureId = @id;
DELETE c OUTPUT deleted.resourceId INTO @resources FROM dbo.vle_Certificate AS c WHERE c.structureId = @id;
DELETE FROM dbo.vle_Resource WHERE id IN (SELECT resourceId FROM @resources);
DELETE FROM dbo.vle_Structure WHERE id = @id;");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public List<Guid> GetAssignedStructureIds(Guid? userId, IEnumerable<Guid> userGroupIds)
        {
            var command = new SqlCommand();
            // The user condition is always present; with userId null it compares against NULL,
            // which under SQL Server's default ANSI null handling is never true, so only the group
            // conditions can match.
            var conditions = new List<string> { "userId = @userId" };
            command.Parameters.Add("@userId", SqlDbType.UniqueIdentifier).Value = (object)userId ?? DBNull.Value;
            var i = 0;
            // Each group gets its own numbered parameter: two groups give "userId = @userId OR
            // userGroupId = @group0 OR userGroupId = @group1". The post-increment in the Add call
            // names the parameter with the same i the condition used.
            foreach (var groupId in userGroupIds)
            {
                conditions.Add("userGroupId = @group" + i);
                command.Parameters.Add("@group" + i++, SqlDbType.UniqueIdentifier).Value = groupId;
            }
            // DISTINCT returns one id for a structure assigned both directly and through a group,
            // or to two groups.
            command.CommandText = "SELECT DISTINCT structureId FROM dbo.vle_StructureAssignment WHERE " + string.Join(" OR ", conditions);
            var ids = new List<Guid>();
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                while (reader.Read()) ids.Add(reader.GetGuid(0));
            }
            return ids;
        }

        public void SetUserAssignments(Guid userId, IEnumerable<Guid> structureIds)
        {
            SetAssignments("userId", userId, structureIds);
        }

        public void SetUserGroupAssignments(Guid userGroupId, IEnumerable<Guid> structureIds)
        {
            SetAssignments("userGroupId", userGroupId, structureIds);
        }

        /// <summary>
        /// Replaces the owner's assignments in a single batch: one DELETE of every row for the
        /// owner, then one INSERT per distinct structure id. column comes only from the two callers
        /// above, "userId" or "userGroupId". An empty list leaves just the DELETE, which clears the
        /// owner's assignments.
        /// </summary>
        private static void SetAssignments(string column, Guid ownerId, IEnumerable<Guid> structureIds)
        {
            var command = new SqlCommand("DELETE FROM dbo.vle_StructureAssignment WHERE " + column + " = @owner;");
            command.Parameters.Add("@owner", SqlDbType.UniqueIdentifier).Value = ownerId;
            var i = 0;
            // Distinct stops a repeated id from inserting two rows: {A, B, A} gives inserts with
            // @s0 = A and @s1 = B.
            foreach (var structureId in structureIds.Distinct())
            {
                command.CommandText += "INSERT INTO dbo.vle_StructureAssignment (structureId, " + column + ") VALUES (@s" + i + ", @owner);";
                command.Parameters.Add("@s" + i++, SqlDbType.UniqueIdentifier).Value = structureId;
            }
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public List<ScoEntry> GetEntries(Guid structureId)
        {
            // No ORDER BY, so entries come back in no set order.
            var command = new SqlCommand("SELECT structureId, scoId, userId, lessonStatus, timeSpent, started, updated FROM dbo.vle_ScoEntry WHERE structureId = @id");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = structureId;
            var entries = new List<ScoEntry>();
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                while (reader.Read())
                {
                    // A null userId marks an anonymous verification run. A status text outside the
                    // SCORM list reads as NotAttempted, and timeSpent is seconds as a decimal.
                    entries.Add(new ScoEntry
                    {
                        StructureId = reader.GetGuid(0),
                        ScoId = reader.GetString(1),
                        UserId = reader.IsDBNull(2) ? (Guid?)null : reader.GetGuid(2),
                        LessonStatus = ScormLessonStatusExtensions.ParseScormLessonStatus(reader.GetString(3)),
                        TimeSpent = reader.GetDecimal(4),
                        Started = reader.GetDateTime(5),
                        Updated = reader.GetDateTime(6)
                    });
                }
            }
            return entries;
        }

        public void DeleteEntries(Guid structureId, string scoId)
        {
            // A null scoId selects the anonymous entries of every SCO in the structure. A given
            // scoId removes that SCO's entries for learners and anonymous runs alike.
            var command = new SqlCommand(scoId == null
                ? "DELETE FROM dbo.vle_ScoEntry WHERE structureId = @id AND userId IS NULL"
                : "DELETE FROM dbo.vle_ScoEntry WHERE structureId = @id AND scoId = @scoId");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = structureId;
            // @scoId is added only when the chosen statement names it.
            if (scoId != null) command.Parameters.Add("@scoId", SqlDbType.NVarChar, 255).Value = scoId;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public Resource GetResource(Guid id)
        {
            var command = new SqlCommand("SELECT id, fileName, data FROM dbo.vle_Resource WHERE id = @id");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                // No row gives null, which ResourceHandler turns into a 404.
                if (!reader.Read()) return null;
                // The whole varbinary value is read into memory and wrapped in a MemoryStream.
                // fileName is read without a null check because SaveResource never stores NULL
                // there.
                return new Resource { Id = reader.GetGuid(0), FileName = reader.GetString(1), FileData = new MemoryStream((byte[])reader.GetValue(2)) };
            }
        }

        public void SaveResource(Resource resource)
        {
            // A resource without an Id gets a new one on the caller's object, so the caller can
            // read resource.Id after the call.
            if (!resource.Id.HasValue) resource.Id = Guid.NewGuid();
            // Always an INSERT: an existing resource is never overwritten, so changed content has
            // to be saved under a new id.
            var command = new SqlCommand("INSERT INTO dbo.vle_Resource (id, fileName, data) VALUES (@id, @fileName, @data)");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = resource.Id.Value;
            command.Parameters.Add("@fileName", SqlDbType.NVarChar, 255).Value = resource.FileName ?? string.Empty;
            // The stream is read into a byte array and sent as varbinary(max).
            command.Parameters.Add("@data", SqlDbType.VarBinary, -1).Value = SYNEMEX.Library.Domain.Converter.ConvertToByteArray(resource.FileData);
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public void DeleteResource(Guid id)
        {
            var command = new SqlCommand("DELETE FROM dbo.vle_Resource WHERE id = @id");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public Guid? GetCertificateId(Guid structureId, Guid userId)
        {
            var command = new SqlCommand("SELECT resourceId FROM dbo.vle_Certificate WHERE structureId = @structureId AND userId = @userId");
            command.Parameters.Add("@structureId", SqlDbType.UniqueIdentifier).Value = structureId;
            command.Parameters.Add("@userId", SqlDbType.UniqueIdentifier).Value = userId;
            // ExecuteScalar gives null when no row matches and DBNull when the column itself is
            // NULL; both come back as null.
            var value = AbstractDatabaseUtils.ExecuteScalar(DbAlias, command);
            return value == null || value == DBNull.Value ? (Guid?)null : (Guid)value;
        }

        /// <summary>
        /// Inserts one link row per call. Structure.CreateCertificate calls it only after
        /// GetCertificate returned null for the pair.
        /// </summary>
        public void SaveCertificateId(Guid structureId, Guid userId, Guid resourceId)
        {
            var command = new SqlCommand("INSERT INTO dbo.vle_Certificate (structureId, userId, resourceId) VALUES (@structureId, @userId, @resourceId)");
            command.Parameters.Add("@structureId", SqlDbType.UniqueIdentifier).Value = structureId;
            command.Parameters.Add("@userId", SqlDbType.UniqueIdentifier).Value = userId;
            command.Parameters.Add("@resourceId", SqlDbType.UniqueIdentifier).Value = resourceId;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        /// <summary>
        /// Reads every row of the command into Structure objects, taking columns by index in Fields
        /// order; GetById and GetAll both use it.
        /// </summary>
        private static List<Structure> ReadStructures(SqlCommand command)
        {
            var structures = new List<Structure>();
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                while (reader.Read())
                {
                    // Nullable columns go through NullableGuid and NullableString. The rest (name,
                    // the bits, ordinal, dateAdded, cost) are read directly, and
                    // estimatedDurationMinutes becomes a TimeSpan of that many minutes.
                    structures.Add(new Structure
                    {
                        Id = reader.GetGuid(0),
                        Parent = NullableGuid(reader, 1),
                        Name = reader.GetString(2),
                        ShortDescription = NullableString(reader, 3),
                        Description = NullableString(reader, 4),
                        HasManifest = reader.GetBoolean(5),
                        Ready = reader.GetBoolean(6),
                        Ordinal = reader.GetInt32(7),
                        DateAdded = reader.GetDateTime(8),
                        Cost = reader.GetDecimal(9),
                        EstimatedDuration = reader.IsDBNull(10) ? (TimeSpan?)null : TimeSpan.FromMinutes(reader.GetInt32(10)),
                        SurveyLink = NullableString(reader, 11),
                        EnableIos = reader.GetBoolean(12),
                        CompendleCourseId = NullableGuid(reader, 13),
                        CertificateCompletion = reader.GetBoolean(14),
                        CertificateMastery = reader.GetBoolean(15),
                        CertificateText = NullableString(reader, 16),
                        CertificateShowOrgName = reader.GetBoolean(17),
                        CertificateShowStudentNumber = reader.GetBoolean(18),
                        ThisIsToCertifyCheck = reader.GetBoolean(19),
                        ThisIsToCertifyText = NullableString(reader, 20),
                        AccreditationCheck = reader.GetBoolean(21),
                        AccreditationText = NullableString(reader, 22),
                        AuthoriserName = NullableString(reader, 23),
                        CertificateBackgroundPath = NullableString(reader, 24),
                        UpdatesLearningLog = reader.GetBoolean(25),
                        LearningLogText = NullableString(reader, 26),
                        ThumbnailId = NullableGuid(reader, 27),
                        AccreditationLogoId = NullableGuid(reader, 28),
                        SignatureImageId = NullableGuid(reader, 29)
                    });
                }
            }
            return structures;
        }

        /// <summary>
        /// Reads column i as a Guid, or null for SQL NULL; NullableString below does the same for
        /// text.
        /// </summary>
        private static Guid? NullableGuid(IDataRecord reader, int i)
        {
            return reader.IsDBNull(i) ? (Guid?)null : reader.GetGuid(i);
        }

        private static string NullableString(IDataRecord reader, int i)
        {
            return reader.IsDBNull(i) ? null : reader.GetString(i);
        }
    }
}
