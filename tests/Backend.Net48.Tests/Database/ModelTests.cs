using SYNEMEX.Database.DAO;
using Xunit;

namespace Backend.Net48.Tests.Database
{
    public class ModelTests
    {
        /// <summary>
        /// The whole SYNEMEXContext model builds without a server; the membership upgrade maps to
        /// the ef_mu_ tables the migrations create.
        /// </summary>
        [Fact]
        public void SYNEMEXContextModelBuildsOffline()
        {
            Assert.Contains("ef_mu_Area", OfflineModel.Tables());
        }
    }
}
