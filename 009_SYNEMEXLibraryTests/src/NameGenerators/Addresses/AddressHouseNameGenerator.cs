/*
 * Draws frequency-weighted house names from the embedded HouseNames resource through
 * NameGenerator.
 */
namespace SYNEMEX.Library.Tests.NameGenerators.Addresses
{
	internal class AddressHouseNameGenerator : NameGenerator
	{
		protected override string ResourceFileName
		{
			get
			{
				return "SYNEMEX.Library.Tests.NameGenerators.Addresses.HouseNames.txt";
			}
		}
	}
}
