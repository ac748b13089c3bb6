/*
 * Runs SYNEMEXContext.DeleteFeatureTemplate against NoServer and reads the SQL it sent back from
 * server.Commands. The test checks the verb and first table of each statement in order: four
 * lookups, then an UPDATE of the template. It then checks that the in-memory template got a
 * DeletedOn.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Text.RegularExpressions;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Models.MyUsers;
using Xunit;

namespace Backend.Net48.Tests.Database
{
    /// <summary>
    /// xUnit does not run tests in the same named collection in parallel.
    /// </summary>
    [Collection("SYNEMEXContext")]
    public class LicenceRecordsTests
    {
        /// <summary>
        /// Deleting a feature template looks up its attributes, application features and user and
        /// organisation licences, then soft-deletes the template itself.
        /// </summary>
        [Fact]
        public void DeleteFeatureTemplateSoftDeletesAfterItsDependents()
        {
            var template = new FeatureTemplate { Id = Guid.NewGuid() };
            using (var server = new NoServer())
            using (var context = new SYNEMEXContext(new NullDatabaseInitializer<SYNEMEXContext>()))
            {
                // Attach tracks the template as Unchanged without querying, so the only SELECTs
                // seen are the ones the delete issues.
                context.FeatureTemplates.Attach(template);
                context.DeleteFeatureTemplate(template);

                // For each command the regex keeps the leading verb and the first [dbo].[table]
                // after it. The lazy .*? stops at the first table, and Singleline lets it cross
                // line breaks. For example, "SELECT … FROM [dbo].[ef_UserLicence] …" becomes
                // "SELECT ef_UserLicence".
                var statements = server.Commands.Select(c => Regex.Match(c, @"^(SELECT|UPDATE|DELETE)\b.*?\[dbo\]\.\[(\w+)\]", RegexOptions.Singleline)).Select(m => m.Groups[1].Value + " " + m.Groups[2].Value).ToList();
                Assert.Equal(new[] { "SELECT ef_FeatureAttribute", "SELECT ef_ApplicationFeature", "SELECT ef_UserLicence", "SELECT ef_OrganisationLicence", "UPDATE ef_FeatureTemplate" }, statements);
            }
            // The row is updated rather than deleted, so the soft delete shows as DeletedOn set on
            // the tracked object.
            Assert.NotNull(template.DeletedOn);
        }
    }
}
