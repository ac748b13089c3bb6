using SYNEMEX.Database.DAO;
using Xunit;

namespace Backend.Net48.Tests.Database
{
    public class ModelTests
    {
        /// <summary>
        /// The whole SYNEMEXContext model builds without a server; entities map to "ef_" + class
        /// name, the membership maps to the aspnet tables and the membership upgrade maps to the
        /// ef_mu_ tables the migrations create.
        /// </summary>
        [Theory]
        [InlineData("ef_Organisation")]
        [InlineData("ef_OrganisationUser")]
        [InlineData("aspnet_Users")]
        [InlineData("aspnet_Profile")]
        [InlineData("ef_mu_Area")]
        [InlineData("ef_mu_Log")]
        [InlineData("ef_dw_AllocatedAssessment")]
        public void SYNEMEXContextModelBuildsOfflineWithTable(string table)
        {
            Assert.Contains(table, OfflineModel.Tables());
        }
    }
}
