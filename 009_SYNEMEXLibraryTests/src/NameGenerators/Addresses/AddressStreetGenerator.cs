/*
 * Draws frequency-weighted street names from the embedded Streets resource through NameGenerator.
 */
namespace SYNEMEX.Library.Tests.NameGenerators.Addresses
{
	internal class AddressStreetGenerator : NameGenerator
	{
		protected override string ResourceFileName
		{
			get
			{
				return "SYNEMEX.Library.Tests.NameGenerators.Addresses.Streets.txt";
			}
		}
	}
}
