using AutoMapper;
using SYNEMEX.JALNEBEX.Organisations.DAO.SYNEMEXDatabase;
using Xunit;

namespace Backend.Net48.Tests.Organisations
{
    [Collection("IoC")]
    public class AutoMapperConfigTests
    {
        [Fact]
        public void RegisterMappings_GivesAValidConfiguration_AndCanBeCalledAgain()
        {
            AutoMapperConfig.RegisterMappings();
            AutoMapperConfig.RegisterMappings();
            Mapper.AssertConfigurationIsValid();
        }
    }
}
