/*
 * Tests three context extensions: HideDeleted, GetTableName and DatawarehouseWipeAsync.
 * HideDeleted is run on both an in-memory list and its IQueryable form. GetTableName and
 * DatawarehouseWipeAsync build a real SYNEMEXContext inside a NoServer scope, with a null
 * initializer. The wipe test then reads the SQL text NoServer collected in its Commands list and
 * checks the order of the DELETE statements.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text.RegularExpressions;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.Database.DAO.Models.Users;
using Xunit;

namespace Backend.Net48.Tests.Database
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, so tests that build a
    /// SYNEMEXContext run one at a time.
    /// </summary>
    [Collection("SYNEMEXContext")]
    public class ContextExtensionsTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void HideDeletedKeepsOnlyRowsWithoutDeletedOn(bool asQueryable)
        {
            var kept = new Organisation { Id = Guid.NewGuid() };
            var rows = new List<Organisation> { kept, new Organisation { Id = Guid.NewGuid(), DeletedOn = DateTime.UtcNow } };

            // The flag picks which HideDeleted overload runs, so both the IQueryable and the
            // IEnumerable forms must give the same rows.
            var result = asQueryable ? rows.AsQueryable().HideDeleted().ToList() : rows.HideDeleted().ToList();

            // Sequence equality compares in order, so exactly one row, the one without DeletedOn,
            // may survive the filter.
            Assert.Equal(new[] { kept }, result);
        }

        [Fact]
        public void GetTableNameReadsTheMappedTable()
        {
            using (new NoServer())
            using (var context = new SYNEMEXContext(new NullDatabaseInitializer<SYNEMEXContext>()))
            {
                Assert.Equal("[dbo].[ef_Organisation]", context.GetTableName<Organisation>());
                Assert.Equal("[dbo].[aspnet_Users]", context.GetTableName<aspnet_Users>());
            }
        }

        /// <summary>
        /// DatawarehouseWipeAsync deletes from the eighteen data warehouse tables by name, the
        /// responses' rows first and the organisations last.
        /// </summary>
        [Fact]
        public void DatawarehouseWipeDeletesEveryTableInItsOrder()
        {
            // With RowsAffected at 0, each table gets exactly one DELETE. The expected list below
            // has one name per table, eighteen in all.
            using (var server = new NoServer { RowsAffected = 0 })
            using (var context = new SYNEMEXContext(new NullDatabaseInitializer<SYNEMEXContext>()))
            {
                // Blocks on the task and requires the wipe to report success; 10 is the batch size
                // that appears in every DELETE TOP (10).
                Assert.True(context.DatawarehouseWipeAsync(10).GetAwaiter().GetResult());

                // Takes the table name after the dw_ prefix from each command. A command that
                // doesn't start with DELETE TOP (10) FROM [dw_...] yields an empty string and
                // fails the comparison below.
                var wiped = server.Commands.Select(c => Regex.Match(c, @"^DELETE TOP \(10\) FROM \[dw_(\w+)\]").Groups[1].Value).ToList();
                Assert.Equal(new[] { "AllocatedAssessmentResponseInteractionResult", "AllocatedAssessmentResponseItemResult", "InteractionChoiceInteractionMapping", "InteractionMapping", "InteractionChoice", "Item", "Section", "Part", "Interaction", "AllocatedAssessmentResponseComment", "AllocatedAssessmentResponse", "BlogPostComment", "BlogPost", "AllocatedAssessment", "RunLog", "User", "Cohort", "Organisation" }, wiped);
            }
        }
    }
}
