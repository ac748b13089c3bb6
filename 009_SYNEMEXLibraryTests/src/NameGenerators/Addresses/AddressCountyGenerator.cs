/*
 * Draws frequency-weighted county names from the embedded Counties resource through NameGenerator.
 */
namespace SYNEMEX.Library.Tests.NameGenerators.Addresses
{
	internal class AddressCountyGenerator : NameGenerator
	{
		protected override string ResourceFileName
		{
			get
			{
				return "SYNEMEX.Library.Tests.NameGenerators.Addresses.Counties.txt";
			}
		}
	}
}
