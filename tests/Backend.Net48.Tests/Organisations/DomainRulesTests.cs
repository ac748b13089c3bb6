/*
 * Exercises the organisations domain objects, namely cascading licences, the organisation tree and
 * user agreements, against in-memory DAOs registered in the IoC registry. xUnit builds a new
 * instance for each test, so the constructor runs before every test. It empties the static link,
 * metadata and organisation stores and registers one in-memory DAO per interface. The agreement
 * store is not cleared there, and the agreements test empties it with DeleteAll at its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Backend.Net48.Tests.Library;
using SYNEMEX.JALNEBEX.Organisations.Domain;
using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;
using SYNEMEX.Library.Domain.DataContracts;
using SYNEMEX.Library.Tests;
using Xunit;

namespace Backend.Net48.Tests.Organisations
{
    [Collection("IoC")]
    public class DomainRulesTests : TestBase
    {
        public enum Setting { Colour, Size }

        public DomainRulesTests()
        {
            ResetIoc();
            InMemoryRelationshipLinkDao.Clear();
            InMemoryMetaDataItemDao.Clear();
            InMemoryOrganisationDao.Clear();
            SetServiceImplementation<IRelationshipLinkDao, InMemoryRelationshipLinkDao>("links");
            SetServiceImplementation<IMetaDataItemDao, InMemoryMetaDataItemDao>("metadata");
            SetServiceImplementation<IOrganisationDao, InMemoryOrganisationDao>("organisations");
            SetServiceImplementation<IAgreementDao, InMemoryAgreementDao>("agreements");
        }

        [Fact]
        public void CascadingSettings_AreReadThroughTheParent_UntilSetOnTheChild()
        {
            // Colour is set on the parent before the child exists, so the child starts with
            // nothing of its own.
            var parent = CascadingLicense<Setting>.Create();
            parent.CascadingSettingValues[Setting.Colour] = "blue";
            var child = CascadingLicense<Setting>.Create(parent);

            // A fresh copy of the child, so nothing is read from what was cached above.
            var stored = CascadingLicense<Setting>.GetById(child.Id.Value);
            Assert.Equal(parent.Id, stored.Parent.Id);
            // The child reports Colour as its parent's "blue", counts it as a key it has, and
            // marks it inherited.
            Assert.Equal("blue", stored.CascadingSettingValues[Setting.Colour]);
            Assert.True(stored.CascadingSettingValues.ContainsKey(Setting.Colour));
            Assert.True(stored.CascadingSettingValues.KeyIsInherited(Setting.Colour));
            // Size is set on neither licence and reads as null rather than throwing.
            Assert.Null(stored.CascadingSettingValues[Setting.Size]);

            stored.CascadingSettingValues[Setting.Colour] = "red";
            // After the child sets its own Colour and refreshes, it reads "red" and no longer
            // inherits, while the parent reloaded from the store still reads "blue".
            stored.Refresh();
            Assert.Equal("red", stored.CascadingSettingValues[Setting.Colour]);
            Assert.False(stored.CascadingSettingValues.KeyIsInherited(Setting.Colour));
            Assert.Equal("blue", CascadingLicense<Setting>.GetById(parent.Id.Value).CascadingSettingValues[Setting.Colour]);

            // Only the settings held on the licence itself are written.
            DefaultNamespace = "Backend.Net48.Tests.Data.Library";
            // The LICENSE-ID placeholder in the expected XML is replaced with the stored licence's
            // id before the comparison.
            var expected = GetExpectedXmlWithTextReplacement(GetStreamFromEmbeddedResource("license.xml"), new List<string> { "LICENSE-ID" }, new List<string> { stored.Id.ToString() });
            Assert.Equal(expected, SerializeObjectToXmlDocument(stored).OuterXml);

            Assert.Equal(2, CascadingLicense<Setting>.GetAll().Count);
            // Deleting the parent with true also removes the child, so both lookups then come back
            // empty.
            CascadingLicense<Setting>.Delete(parent.Id.Value, true);
            Assert.Null(CascadingLicense<Setting>.GetById(child.Id.Value));
            Assert.Empty(CascadingLicense<Setting>.GetAll());
        }

        /// <summary>
        /// Each use needs the licence's Id, and a licence made with new has none, so each must
        /// throw LicenseException.
        /// </summary>
        public static TheoryData<Action<CascadingLicense<Setting>>> UsesNeedingAnId = new TheoryData<Action<CascadingLicense<Setting>>>
        {
            l => l.CascadingSettingValues.ToList(),
            l => l.Delete(true),
            l => SerializeObjectToXmlDocument(l),
        };

        [Theory]
        [MemberData(nameof(UsesNeedingAnId))]
        public void AnUnpersistedLicence_ThrowsLicenseException(Action<CascadingLicense<Setting>> use)
        {
            Assert.Throws<LicenseException>(() => use(new CascadingLicense<Setting>()));
        }

        [Fact]
        public void Organisations_FormATree_ThatDeleteTakesDownWithTheChildren()
        {
            // Neither Middle nor Leaf is given a logo, so Leaf's FirstLogoPath is taken from Top,
            // two levels up.
            var top = Organisation.Create("Top", "", "top.png", null);
            var middle = Organisation.Create("Middle", "", null);
            top.AddChild(middle);
            var leaf = Organisation.Create("Leaf", "", middle);

            Assert.Equal("top.png", leaf.FirstLogoPath);
            Assert.Equal(new[] { "Middle" }, top.Children.Select(o => o.Name));
            // Looking up the tree from the leaf returns the whole tree; the names are sorted
            // because the order is not asserted.
            Assert.Equal(new[] { "Leaf", "Middle", "Top" }, Organisation.GetByTreeId(leaf.Id.Value).Select(o => o.Name).OrderBy(n => n));

            Organisation.Delete(middle.Id.Value, true);
            // The DAO records middle and then leaf, in that order, and never Top.
            Assert.Equal(new[] { middle.Id.Value, leaf.Id.Value }, InMemoryOrganisationDao.Deleted);
            Assert.Empty(top.Children);
            Assert.Equal(new[] { "Top" }, Organisation.GetByTreeId(top.Id.Value).Select(o => o.Name));
        }

        [Fact]
        public void Agreements_AreUnacceptedUntilTheUserAgrees()
        {
            var userId = Guid.NewGuid();
            new Agreement { Id = Guid.NewGuid(), Name = "Terms" }.Save();
            var privacy = new Agreement { Id = Guid.NewGuid(), Name = "Privacy" };
            privacy.Save();

            // Both agreements are unaccepted at first; once Privacy is agreed only Terms remains,
            // and after that is agreed none remain. An unrelated user still has unaccepted ones.
            Assert.Equal(2, Agreement.GetUnacceptedTermsAndConditionsForUser(userId).Count);
            privacy.UserAgrees(userId);
            Assert.Equal("Terms", Agreement.GetUnacceptedTermsAndConditionsForUser(userId).Single().Name);
            Agreement.UserAgreesToAgreement(userId, Agreement.GetUnacceptedTermsAndConditionsForUser(userId).Single().Id);
            Assert.False(Agreement.AnyUnacceptedTermsAndConditionsForUser(userId));
            Assert.True(Agreement.AnyUnacceptedTermsAndConditionsForUser(Guid.NewGuid()));
            Agreement.DeleteAll();
        }
    }
}
