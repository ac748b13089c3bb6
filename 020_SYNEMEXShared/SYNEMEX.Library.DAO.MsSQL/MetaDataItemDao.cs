/*
 * Stores metadata items, each a value under a meta type and key attached to an object given by id
 * and type name, in one SQL table. Save replaces, Get reads and Delete removes rows, and Get and
 * Delete share one filter builder, so the same arguments select the same rows.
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
    /// Metadata items in dbo.tbl_metaDataItems on the "defaultDatabase" connection.
    /// </summary>
    public class MetaDataItemDao : IMetaDataItemDao
    {
        public const string DbAlias = "defaultDatabase";

        public void Save(MetaDataItem item)
        {
            // A new item gets its id here, and the id is written back onto the caller's item.
            item.Id = item.Id ?? Guid.NewGuid();
            // Both statements run in one batch: any row with the same object id, object type, meta
            // type and key is deleted before the insert, so saving twice leaves one row for that
            // combination.
            var command = new SqlCommand(@"
DELETE FROM dbo.tbl_metaDataItems WHERE objectId = @objectId AND objectType = @objectType AND metaType = @metaType AND metaKey = @metaKey;
INSERT INTO dbo.tbl_metaDataItems (id, metaType, metaKey, metaValue, objectId, objectType, lifeStyle)
VALUES (@id, @metaType, @metaKey, @metaValue, @objectId, @objectType, 0);");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = item.Id.Value;
            command.Parameters.Add("@metaType", SqlDbType.NVarChar).Value = item.MetaType;
            command.Parameters.Add("@metaKey", SqlDbType.NVarChar).Value = item.Key;
            command.Parameters.Add("@metaValue", SqlDbType.NVarChar).Value = item.Value;
            command.Parameters.Add("@objectId", SqlDbType.UniqueIdentifier).Value = item.ObjectId;
            command.Parameters.Add("@objectType", SqlDbType.NVarChar).Value = item.ObjectType;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public List<MetaDataItem> Get(Guid? objectId, string objectType, string metaType, string key)
        {
            var command = new SqlCommand();
            // Columns are read by position below, so the order in this SELECT must match the
            // reader indexes 0 to 5.
            command.CommandText = "SELECT id, metaType, metaKey, metaValue, objectId, objectType FROM dbo.tbl_metaDataItems" + Filter(command, objectId, objectType, metaType, key).Where;
            var items = new List<MetaDataItem>();
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                while (reader.Read())
                {
                    items.Add(new MetaDataItem
                    {
                        Id = reader.GetGuid(0),
                        MetaType = reader.GetString(1),
                        Key = reader.GetString(2),
                        Value = reader.GetString(3),
                        ObjectId = reader.GetGuid(4),
                        ObjectType = reader.GetString(5)
                    });
                }
            }
            return items;
        }

        public void Delete(Guid? objectId, string objectType, string metaType, string key)
        {
            var command = new SqlCommand();
            // Same filter as Get, so Delete removes exactly the rows Get would return for these
            // arguments.
            command.CommandText = "DELETE FROM dbo.tbl_metaDataItems" + Filter(command, objectId, objectType, metaType, key).Where;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        private static SqlFilter Filter(SqlCommand command, Guid? objectId, string objectType, string metaType, string key)
        {
            // Passes each of the four criteria to SqlFilter with its column name and SQL type; the
            // Where text it builds is appended to the statement.
            return new SqlFilter(command)
                .Add("objectId", SqlDbType.UniqueIdentifier, objectId)
                .Add("objectType", SqlDbType.NVarChar, objectType)
                .Add("metaType", SqlDbType.NVarChar, metaType)
                .Add("metaKey", SqlDbType.NVarChar, key);
        }
    }
}
