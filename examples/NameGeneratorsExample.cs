using System;
using SYNEMEX.Library.Tests.NameGenerators;
using SYNEMEX.Library.Tests.NameGenerators.Addresses;
using SYNEMEX.Library.Tests.NameGenerators.Organisations;
using SYNEMEX.Library.Tests.NameGenerators.People;

namespace SYNEMEX.Examples
{
    /// <summary>
    /// Prints random test people, addresses and organisations from the test helper library's name
    /// lists: NameGenerators [COUNT [SEED]]; a seed makes the people repeat from run to run. The
    /// address generator draws house numbers, postcodes, towns and whether an address takes a
    /// house name from its own unseeded Random, so the addresses, and the organisations drawn
    /// after them, vary.
    /// </summary>
    public static class NameGeneratorsExample
    {
        public static int Run(string[] args)
        {
            var count = args.Length > 0 ? int.Parse(args[0]) : 3;
            if (args.Length > 1)
            {
                NameGenerator.Reseed(int.Parse(args[1]));
            }

            foreach (var person in PersonGenerator.GetPeople(count))
            {
                Console.WriteLine("Person: {0} {1} ({2})", person.FirstName, person.LastName, person.Sex);
            }
            foreach (var address in AddressGenerator.GetAddresses(count))
            {
                Console.WriteLine("Address: {0}", string.Join(", ", new[] { address.Address1, address.Address2, address.Town, address.County, address.PostCode }).Replace(", , ", ", "));
            }
            foreach (var organisation in OrganisationGenerator.GetOrganisations(count))
            {
                Console.WriteLine("Organisation: {0}", organisation.Name);
            }
            return 0;
        }
    }
}
