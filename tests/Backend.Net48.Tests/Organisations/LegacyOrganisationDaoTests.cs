using System;
using Backend.Net48.Tests.Library;
using SYNEMEX.JALNEBEX.Organisations.DAO.MsSQL;
using SYNEMEX.JALNEBEX.Organisations.Domain;
using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;
using SYNEMEX.Library.Domain.DataContracts;
using SYNEMEX.Library.Tests;
using Xunit;

namespace Backend.Net48.Tests.Organisations
{
    [Collection("IoC")]
    public class LegacyOrganisationDaoTests : TestBase
    {
        [Fact]
        public void IsTopLevelParent_IsAnsweredFromTheParentLink_WithTheLegacyDaoRegistered()
        {
            ResetIoc();
            InMemoryRelationshipLinkDao.Clear();
            SetServiceImplementation<IRelationshipLinkDao, InMemoryRelationshipLinkDao>("links");
            SetServiceImplementation<IOrganisationDao, OrganisationDao>("organisations");

            var organisation = new Organisation();
            typeof(Organisation).GetProperty("Id").SetValue(organisation, (Guid?)Guid.NewGuid());

            // Organisation.IsTopLevelParent asks the DAO, which must not ask the organisation back.
            Assert.True(organisation.IsTopLevelParent);
        }
    }
}
