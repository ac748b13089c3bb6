/*
 * Maps the user_group table for the shared base DAO. The constructor sets its field list, table,
 * default order and connection alias, and GetFromDataRow turns one record into a UserGroup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.Users.Domain.DataContracts;

namespace SYNEMEX.Library.DAO.MsSQL
{
    /// <summary>
    /// User groups in dbo.user_group on the "defaultDatabase" connection.
    /// </summary>
    public class UserGroupDao : AbstractBaseDao<UserGroup>, IUserGroupDao
    {
        public UserGroupDao()
        {
            DbFields = "id, name";
            DbTableName = "user_group";
            DbDefaultOrderBy = "name";
            DbAlias = "defaultDatabase";
        }

        public override UserGroup GetFromDataRow(IDataRecord reader)
        {
            // Reads by position, taking column 0 as the id and column 1 as the name, as DbFields
            // orders them; a null name stays null.
            return new UserGroup
            {
                Id = reader.GetGuid(0),
                Name = reader.IsDBNull(1) ? null : reader.GetString(1)
            };
        }
    }
}
