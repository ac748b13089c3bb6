using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SYNEMEX.Library.DAO.MsSQL
{
    /// <summary>
    /// Builds a WHERE clause from the column values given; a null value leaves its column out.
    /// </summary>
    internal class SqlFilter
    {
        private readonly List<string> _conditions = new List<string>();
        private readonly SqlCommand _command;

        public SqlFilter(SqlCommand command)
        {
            _command = command;
        }

        public SqlFilter Add(string column, SqlDbType type, object value)
        {
            if (value != null)
            {
                _conditions.Add(column + " = @" + column);
                _command.Parameters.Add("@" + column, type).Value = value;
            }
            return this;
        }

        public string Where
        {
            get { return _conditions.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", _conditions); }
        }
    }
}
