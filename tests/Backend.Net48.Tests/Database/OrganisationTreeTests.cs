/*
 * Hands NoServer a two-row DataTable as the result of the tree query, then fetches the tree
 * through Run. The checks cover the mapped rows and the parameters of the last command sent. The
 * same rows and checks serve all three fetch methods, so they must agree on both mapping and
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlTypes;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Components.Organisations.DAOModels;
using Xunit;

namespace Backend.Net48.Tests.Database
{
    /// <summary>
    /// The indented organisation tree: the recursive query gets the root, the type filter (a SQL
    /// NULL when no type is given) and the indent, and its rows become IndentedOrganisationModel.
    /// </summary>
    [Collection("SYNEMEXContext")]
    public class OrganisationTreeTests
    {
        /// <summary>
        /// way 0 calls the synchronous list, 1 the async list and any other value OrgIndent.
        /// GetAwaiter().GetResult() blocks on the async forms and throws their exception unwrapped,
        /// not as an AggregateException.
        /// </summary>
        private static List<IndentedOrganisationModel> Run(SYNEMEXContext context, int way, Guid root, int? type)
        {
            switch (way)
            {
                case 0: return context.IndentedOrganisationList(root, type, "--");
                case 1: return context.IndentedOrganisationListAsync(root, type, "--").GetAwaiter().GetResult();
                default: return context.OrgIndent(root, type, "--").GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// All three ways run with no type filter. Only ways 0 and 2 also run with type 3.
        /// </summary>
        [Theory]
        [InlineData(0, null)]
        [InlineData(1, null)]
        [InlineData(2, null)]
        [InlineData(0, 3)]
        [InlineData(2, 3)]
        public void TreeRowsComeBackAsIndentedOrganisations(int way, int? type)
        {
            var root = Guid.NewGuid();
            // The column names are those of the IndentedOrganisationModel properties the test
            // reads back.
            var rows = new DataTable();
            rows.Columns.Add("Id", typeof(Guid));
            rows.Columns.Add("Name", typeof(string));
            rows.Columns.Add("Description", typeof(string));
            rows.Columns.Add("Logopath", typeof(string));
            rows.Columns.Add("Email", typeof(string));
            rows.Columns.Add("Enabled", typeof(bool));
            rows.Rows.Add(root, "Root", "Top", "/logo.png", "root@example.org", true);
            // The child's name already carries its indent and is expected back unchanged. Its
            // nulls are stored in the DataTable as DBNull.
            rows.Rows.Add(Guid.NewGuid(), "----Child", null, null, null, false);

            using (var server = new NoServer { Rows = rows })
            using (var context = new SYNEMEXContext(new NullDatabaseInitializer<SYNEMEXContext>()))
            {
                var tree = Run(context, way, root, type);

                Assert.Equal(new[] { "Root", "----Child" }, tree.ConvertAll(o => o.Name));
                Assert.Equal(root, tree[0].Id);
                Assert.Equal("/logo.png", tree[0].Logopath);
                Assert.True(tree[0].Enabled);
                // Only the last recorded parameter set is checked, which is the one of the tree
                // query just run.
                var parameters = server.Parameters[server.Parameters.Count - 1];
                Assert.Equal(root, parameters["@rootId"]);
                Assert.Equal("--", parameters["@indentString"]);
                if (type.HasValue)
                {
                    // The type may be recorded as SqlInt32 or as a plain integer. Both pass if
                    // they hold 3.
                    Assert.Equal(type.Value, parameters["@typeId"] is SqlInt32 sqlInt ? sqlInt.Value : Convert.ToInt32(parameters["@typeId"]));
                }
                else
                {
                    // With no type, the parameter must be DBNull or a SqlTypes null. A plain null,
                    // or no parameter at all, fails.
                    Assert.True(parameters["@typeId"] is DBNull || parameters["@typeId"] is INullable n && n.IsNull);
                }
            }
        }
    }
}
