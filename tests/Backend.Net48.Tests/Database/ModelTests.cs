using System.Linq;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Models.Datawarehouse;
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

        /// <summary>
        /// dw_InteractionChoiceGroup, which no set holds, builds into the model: its link to
        /// dw_Interaction names all three parts of that key.
        /// </summary>
        [Fact]
        public void InteractionChoiceGroupBuildsIntoTheModel()
        {
            Assert.Contains("ef_dw_InteractionChoiceGroup", OfflineModel.Build(typeof(dw_InteractionChoiceGroup)).StoreModel.Container.EntitySets.Select(s => s.Table));
        }
    }
}
