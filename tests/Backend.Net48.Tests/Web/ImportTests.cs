using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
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
        private static XmlReader OpenData(string name)
        {
            var assembly = typeof(ImportTests).Assembly;
            var resource = assembly.GetManifestResourceNames().Single(n => n.EndsWith(".Data.Web." + name, StringComparison.Ordinal));
            return XmlReader.Create(assembly.GetManifestResourceStream(resource));
        }

        [Fact]
        public void An_import_without_users_gets_the_tables_of_the_import_schema()
        {
            var data = new Import().ParseXML(XmlReader.Create(new StringReader("<users />")), "/tmp/users.xml", 1);

            Assert.Equal("user", data.Tables[0].TableName);
            Assert.True(data.Tables["nationalId"].Columns.Contains("countryCode"));
            Assert.True(data.Tables["nationalId"].Columns.Contains("nationalId_Text"));
            Assert.True(data.Tables["profile"].Columns.Contains("user_Id"));
            Assert.True(data.Tables["postalAddress"].Columns.Contains("profile_Id"));
        }

        [Fact]
        public void Users_are_joined_with_their_national_id_profile_and_address()
        {
            // The joins ParseXML makes, on the tables of the sample import file.
            var import = new Import();
            var ds = import.ImportData;
            ds.ReadXml(OpenData("users.xml"));

            var user = ds.Tables["user"];
            var identification = Import.Join(user, ds.Tables["identification"], new[] { user.Columns[0] }, new[] { ds.Tables["identification"].Columns[0] });
            var nationalId = Import.Join(identification, ds.Tables["nationalId"], new[] { identification.Columns["identification_Id"] }, new[] { ds.Tables["nationalId"].Columns["identification_Id"] });
            var profile = Import.Join(nationalId, ds.Tables["profile"], new[] { nationalId.Columns["user_Id"] }, new[] { ds.Tables["profile"].Columns["user_Id"] });
            var joined = Import.Join(profile, ds.Tables["postalAddress"], new[] { profile.Columns["profile_Id"] }, new[] { ds.Tables["postalAddress"].Columns["profile_Id"] });

            Assert.Equal(2, joined.Rows.Count);
            Assert.Equal(new object[] { "GB", "AB123456C", "Ann", "Leeds" }, new[] { joined.Rows[0]["countryCode"], joined.Rows[0]["nationalId_Text"], joined.Rows[0]["firstName"], joined.Rows[0]["town"] });
            // A user without a postal address is kept, with empty address columns.
            Assert.Equal(new object[] { "FR", "Bruno", DBNull.Value }, new[] { joined.Rows[1]["countryCode"], joined.Rows[1]["firstName"], joined.Rows[1]["town"] });
        }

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

            var joined = Import.Join(first, second, new[] { first.Columns["id"] }, new[] { second.Columns["id"] });

            Assert.Equal(new[] { "id", "name", "id_Second0", "name_Second1" }, joined.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(new[] { "child a", "child b" }, joined.Rows.Cast<DataRow>().Select(r => (string)r["name_Second1"]).ToArray());
        }

        [Fact]
        public void A_csv_row_with_too_few_values_is_skipped()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "FirstName,LastName,Email\nAnn,Lee,ann.lee@example.org\nBruno,Roy\nCara,Diaz,cara.diaz@example.org\n");

                var table = Import.ConvertCSVtoDataTable(path);

                Assert.Equal(new[] { "FirstName", "LastName", "Email" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                Assert.Equal(new[] { "Ann", "Cara" }, table.Rows.Cast<DataRow>().Select(r => (string)r["FirstName"]).ToArray());
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
