/*
 * Tests two parsing helpers of Import: joining two DataTables on key columns, and reading a CSV
 * file into a DataTable.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using SYNEMEX.Web.User;
using Xunit;

namespace Backend.Net48.Tests.Web
{
    /// <summary>
    /// The parsing half of the user import. Matching imported users against existing ones goes
    /// through the membership provider (SQL Server) and is not run here.
    /// </summary>
    public class ImportTests
    {
        [Fact]
        public void Join_renames_a_column_name_both_tables_have()
        {
            var first = new DataTable();
            first.Columns.Add("id", typeof(int));
            first.Columns.Add("name", typeof(string));
            first.Rows.Add(1, "parent");
            var second = new DataTable();
            second.Columns.Add("id", typeof(int));
            second.Columns.Add("name", typeof(string));
            second.Rows.Add(1, "child a");
            second.Rows.Add(1, "child b");

            // Joining on id matches the single parent row with both child rows, which gives two
            // joined rows.
            var joined = Import.Join(first, second, new[] { first.Columns["id"] }, new[] { second.Columns["id"] });

            // A column name both tables share gets "_Second" plus the column's position in the
            // second table: 0 for id and 1 for name.
            Assert.Equal(new[] { "id", "name", "id_Second0", "name_Second1" }, joined.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(new[] { "child a", "child b" }, joined.Rows.Cast<DataRow>().Select(r => (string)r["name_Second1"]).ToArray());
        }

        [Fact]
        public void A_csv_row_with_too_few_values_is_skipped()
        {
            var path = Path.GetTempFileName();
            try
            {
                // The second data row has two values against three headers.
                File.WriteAllText(path, "FirstName,LastName,Email\nAnn,Lee,ann.lee@example.org\nBruno,Roy\nCara,Diaz,cara.diaz@example.org\n");

                var table = Import.ConvertCSVtoDataTable(path);

                Assert.Equal(new[] { "FirstName", "LastName", "Email" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                // The short row is dropped rather than padded with empty values, so only Ann and
                // Cara remain.
                Assert.Equal(new[] { "Ann", "Cara" }, table.Rows.Cast<DataRow>().Select(r => (string)r["FirstName"]).ToArray());
            }
            finally
            {
                // The temporary file is deleted even when an assertion fails.
                File.Delete(path);
            }
        }
    }
}
