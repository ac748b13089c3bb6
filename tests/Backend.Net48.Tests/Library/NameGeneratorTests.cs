/*
 * Checks the random data generators against the word lists embedded in the helper library. Every
 * generated person, address and organisation must take its names from those lists, and reseeding
 * with one value must repeat the same people. Names reads a list resource again on every call, so
 * each assertion sees the list as shipped.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SYNEMEX.Library.Tests.NameGenerators;
using SYNEMEX.Library.Tests.NameGenerators.Addresses;
using SYNEMEX.Library.Tests.NameGenerators.Organisations;
using SYNEMEX.Library.Tests.NameGenerators.People;
using Xunit;

namespace Backend.Net48.Tests.Library
{
    public class NameGeneratorTests
    {
        /// <summary>
        /// The names of a list shipped in the helper library.
        /// </summary>
        private static HashSet<string> Names(string list)
        {
            // The resource name is built from the list name, for example "People.male" gives
            // "SYNEMEX.Library.Tests.NameGenerators.People.male.txt". An unknown list yields a
            // null stream, and the StreamReader constructor then throws ArgumentNullException.
            using (var stream = typeof(NameGenerator).Assembly.GetManifestResourceStream("SYNEMEX.Library.Tests.NameGenerators." + list + ".txt"))
            using (var reader = new StreamReader(stream))
            {
                // Only lines holding a '|' count, and each gives its text before the first '|'; a
                // line such as "Anna|x" gives "Anna". Blank lines and a trailing empty piece after
                // the last '\n' are dropped, and a '\r' from Windows line ends stays after the
                // '|', so the name itself is unaffected.
                return new HashSet<string>(reader.ReadToEnd().Split('\n').Where(l => l.Contains("|")).Select(l => l.Split('|')[0]));
            }
        }

        [Fact]
        public void Generators_ReturnPeopleAddressesAndOrganisations_FromTheShippedLists()
        {
            foreach (var person in PersonGenerator.GetPeople(20))
            {
                // The first name is looked up in the male or the female list according to the
                // person's Sex.
                Assert.Contains(person.FirstName, Names(person.Sex == Sex.Male ? "People.male" : "People.female"));
                Assert.Contains(person.LastName, Names("People.surnames"));
            }

            foreach (var address in AddressGenerator.GetAddresses(20))
            {
                Assert.Contains(address.County, Names("Addresses.Counties"));
                // Each shipped county is one the generator knows towns for.
                Assert.NotEqual("RandomTown", address.Town);
                // The postcode must begin with the county's first two characters, so a county
                // shorter than two characters would make Substring throw.
                Assert.StartsWith(address.County.Substring(0, 2), address.PostCode);
                // The street line is Address2 when it is filled, else Address1.
                var street = string.IsNullOrEmpty(address.Address2) ? address.Address1 : address.Address2;
                // Everything up to and including the first space is dropped, so "12 High Street"
                // is checked as "High Street". A line with no space gives IndexOf -1, and the
                // whole line is checked.
                Assert.Contains(street.Substring(street.IndexOf(' ') + 1), Names("Addresses.Streets"));
            }

            Assert.All(OrganisationGenerator.GetOrganisations(10), o => Assert.Contains(o.Name, Names("Organisations.organisations")));
        }

        [Fact]
        public void Reseed_RepeatsTheSamePeople()
        {
            // Reseeding with the same seed before each batch must give equal name lists in equal
            // order.
            NameGenerator.Reseed(42);
            var first = PersonGenerator.GetPeople(10).Select(p => p.FirstName + " " + p.LastName).ToList();
            NameGenerator.Reseed(42);
            var second = PersonGenerator.GetPeople(10).Select(p => p.FirstName + " " + p.LastName).ToList();
            Assert.Equal(first, second);
        }
    }
}
