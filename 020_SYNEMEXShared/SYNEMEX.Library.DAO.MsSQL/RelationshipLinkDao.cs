/*
 * Stores named, directed links between two objects, each end given by id and type name, with an
 * optional ordinal, in one SQL table. Create inserts a row, Get turns matching rows into
 * RelationshipLink objects, and Delete removes matching rows; Get and Delete share one filter
 * builder, so the same arguments select the same rows. The shared Fields list fixes the column
 * order that both the insert values and the reader positions depend on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.Domain.DataContracts;

namespace SYNEMEX.Library.DAO.MsSQL
{
    /// <summary>
    /// Relationship links in dbo.tbl_relationshipLinks on the "defaultDatabase" connection.
    /// </summary>
    public class RelationshipLinkDao : IRelationshipLinkDao
    {
        public const string DbAlias = "defaultDatabase";
        /// <summary>
        /// Create lists its VALUES and Get reads columns by position in this order, so reordering
        /// or adding a column here means changing both.
        /// </summary>
        private const string Fields = "id, sourceObjectID, sourceObjectType, linkName, targetObjectID, targetObjectType, ordinal";

        public void Create(RelationshipLink link)
        {
            // A link without an id gets a new one, written back onto the caller's object.
            link.Id = link.Id ?? Guid.NewGuid();
            var command = new SqlCommand(@"
INSERT INTO dbo.tbl_relationshipLinks (" + Fields + @", mode)
VALUES (@id, @sourceObjectID, @sourceObjectType, @linkName, @targetObjectID, @targetObjectType, @ordinal, 0)");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = link.Id.Value;
            command.Parameters.Add("@sourceObjectID", SqlDbType.UniqueIdentifier).Value = link.SourceObjectId;
            command.Parameters.Add("@sourceObjectType", SqlDbType.NVarChar).Value = link.SourceObjectType;
            command.Parameters.Add("@linkName", SqlDbType.NVarChar).Value = link.LinkName;
            command.Parameters.Add("@targetObjectID", SqlDbType.UniqueIdentifier).Value = link.TargetObjectId;
            command.Parameters.Add("@targetObjectType", SqlDbType.NVarChar).Value = link.TargetObjectType;
            // A null Ordinal boxes to null, so ?? turns it into DBNull.Value and the column is
            // stored as NULL.
            command.Parameters.Add("@ordinal", SqlDbType.Int).Value = (object)link.Ordinal ?? DBNull.Value;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public List<RelationshipLink> Get(Guid? sourceObjectId, string sourceObjectType, string linkName, Guid? targetObjectId, string targetObjectType)
        {
            var command = new SqlCommand();
            command.CommandText = "SELECT " + Fields + " FROM dbo.tbl_relationshipLinks" + Filter(command, sourceObjectId, sourceObjectType, linkName, targetObjectId, targetObjectType).Where;
            var links = new List<RelationshipLink>();
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                while (reader.Read())
                {
                    // Ordinal is the only column checked for NULL here; a NULL comes back as null
                    // rather than 0.
                    links.Add(new RelationshipLink
                    {
                        Id = reader.GetGuid(0),
                        SourceObjectId = reader.GetGuid(1),
                        SourceObjectType = reader.GetString(2),
                        LinkName = reader.GetString(3),
                        TargetObjectId = reader.GetGuid(4),
                        TargetObjectType = reader.GetString(5),
                        Ordinal = reader.IsDBNull(6) ? (int?)null : reader.GetInt32(6)
                    });
                }
            }
            return links;
        }

        public void Delete(Guid? sourceObjectId, string sourceObjectType, string linkName, Guid? targetObjectId, string targetObjectType)
        {
            var command = new SqlCommand();
            // Same filter as Get, so Delete removes exactly the links Get would return for these
            // arguments.
            command.CommandText = "DELETE FROM dbo.tbl_relationshipLinks" + Filter(command, sourceObjectId, sourceObjectType, linkName, targetObjectId, targetObjectType).Where;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        private static SqlFilter Filter(SqlCommand command, Guid? sourceObjectId, string sourceObjectType, string linkName, Guid? targetObjectId, string targetObjectType)
        {
            // Passes the five criteria to SqlFilter with their column names and SQL types; the
            // Where text it builds is appended to the statement.
            return new SqlFilter(command)
                .Add("sourceObjectID", SqlDbType.UniqueIdentifier, sourceObjectId)
                .Add("sourceObjectType", SqlDbType.NVarChar, sourceObjectType)
                .Add("linkName", SqlDbType.NVarChar, linkName)
                .Add("targetObjectID", SqlDbType.UniqueIdentifier, targetObjectId)
                .Add("targetObjectType", SqlDbType.NVarChar, targetObjectType);
        }
    }
}
