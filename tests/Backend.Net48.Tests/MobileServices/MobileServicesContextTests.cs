/*
 * Builds the mobile services data context's model without a database, through OfflineModel, and
 * requires exactly these nine table names in this order.
 */
using Backend.Net48.Tests.EventManager;
using SYNEMEX.JALNEBEX.MobileServices.Dao;
using Xunit;

namespace Backend.Net48.Tests.MobileServices
{
    public class MobileServicesContextTests
    {
        [Fact]
        public void ModelBuildsOfflineOverTheMigrationsTables()
        {
            Assert.Equal(
                new[] { "Brandings", "Devices", "InBoxAudits", "ItemResponses", "Logoes", "MultipartResponses", "OAuthTokens", "Products", "ReleaseCriterians" },
                OfflineModel.Tables(new MobileServicesContext()));
        }
    }
}
