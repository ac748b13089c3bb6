/*
 * Checks the organisations AutoMapper setup. Calling RegisterMappings twice must still leave a
 * configuration that AssertConfigurationIsValid accepts. Agreement records must map their
 * LastModified into LastUpdatedDate, and organisation records must map their id, name and
 * DeletedOn, which lands in the non-public Terminated property. The class joins the "IoC"
 * collection, so it runs one at a time with the others in it.
 */
using System;
using System.Reflection;
using AutoMapper;
using SYNEMEX.JALNEBEX.Organisations.DAO.SYNEMEXDatabase;
using Xunit;
using AgreementRecord = SYNEMEX.Database.DAO.Models.Organisations.Agreement;
using Agreement = SYNEMEX.JALNEBEX.Organisations.Domain.Agreement;
using OrganisationRecord = SYNEMEX.Database.DAO.Models.Organisations.Organisation;
using Organisation = SYNEMEX.JALNEBEX.Organisations.Domain.Organisation;

namespace Backend.Net48.Tests.Organisations
{
    [Collection("IoC")]
    public class AutoMapperConfigTests
    {
        [Fact]
        public void RegisterMappings_GivesAValidConfiguration_ThatReadsTheRecordsDates()
        {
            AutoMapperConfig.RegisterMappings();
            // The agreement DAO registers the maps again each time one is made.
            AutoMapperConfig.RegisterMappings();
            // AutoMapper throws here if any map leaves a destination member unmapped.
            Mapper.AssertConfigurationIsValid();

            var modified = new DateTime(2020, 1, 2);
            var agreement = Mapper.Map<Agreement>(new AgreementRecord { Name = "Terms", LastModified = modified });
            Assert.Equal("Terms", agreement.Name);
            Assert.Equal(modified, agreement.LastUpdatedDate);

            var id = Guid.NewGuid();
            var organisation = Mapper.Map<Organisation>(new OrganisationRecord { Id = id, Name = "Top", DeletedOn = modified });
            Assert.Equal(id, organisation.Id);
            Assert.Equal("Top", organisation.Name);
            // Terminated is a non-public instance property, so it is read by reflection; if it
            // were renamed, GetProperty would return null and GetValue would throw
            // NullReferenceException.
            Assert.Equal(modified, typeof(Organisation).GetProperty("Terminated", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(organisation));
        }
    }
}
