/*
 * Round-trips a 4000-character string through the provider's private methods that write command
 * parameters and read a row, to show that text longer than the 3000-character string parameter
 * comes back whole.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Xunit;

namespace Backend.Net48.Tests.Web
{
    /// <summary>
    /// A property value written by the profile provider into its command's parameters and read
    /// back from a row of those values, as aspnet_Profile (SQL Server) would hold them.
    /// </summary>
    public class ProfileProviderTests
    {
        [Fact]
        public void Text_over_3000_characters_reads_back_as_saved()
        {
            // Both provider methods are private static, so they are looked up by name and invoked
            // with a null target.
            const BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
            var providerType = typeof(SYNEMEX.Web.ProfileProvider);
            var property = new SettingsProperty("Notes") { PropertyType = typeof(string), SerializeAs = SettingsSerializeAs.String };
            var longText = new string('a', 4000);
            var cmd = new SqlCommand();
            // The three parameters match the profile columns, and the string one is sized 3000,
            // which is below the 4000-character value.
            cmd.Parameters.AddRange(new[] { new SqlParameter("@PropertyName", SqlDbType.NVarChar, 256), new SqlParameter("@PropertyValueString", SqlDbType.NVarChar, 3000), new SqlParameter("@PropertyValueBinary", SqlDbType.VarBinary) });
            providerType.GetMethod("SetPropertyParameters", flags).Invoke(null, new object[] { cmd, new SettingsPropertyValue(property) { PropertyValue = longText } });

            var table = new DataTable();
            table.Columns.Add("PropertyName", typeof(string));
            table.Columns.Add("PropertyValueString", typeof(string));
            table.Columns.Add("PropertyValueBinary", typeof(byte[]));
            // Whatever the provider put in each parameter becomes the single row, so the reader
            // sees exactly what would have been stored.
            table.Rows.Add(cmd.Parameters["@PropertyName"].Value, cmd.Parameters["@PropertyValueString"].Value, cmd.Parameters["@PropertyValueBinary"].Value);
            var read = new SettingsPropertyValue(property);
            using (var reader = table.CreateDataReader())
            {
                // Read moves the reader onto that one row before FillPropertyValue reads its
                // columns.
                reader.Read();
                providerType.GetMethod("FillPropertyValue", flags).Invoke(null, new object[] { read, reader });
            }

            Assert.Equal(longText, read.PropertyValue);
        }
    }
}
