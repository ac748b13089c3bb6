using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using SYNEMEX.Database.DAO;
using Xunit;

namespace Backend.Net48.Tests.Database
{
    public class ModelTests
    {
        [Fact]
        public void SYNEMEXContextModelBuildsOffline()
        {
            var model = OfflineModel.Build();
            var tables = model.StoreModel.Container.EntitySets.Select(s => s.Table).ToList();
            Assert.Contains("ef_Organisation", tables);
        }
    }
}
