/*
 * Draws frequency-weighted female first names from the embedded female resource through
 * NameGenerator.
 */
namespace SYNEMEX.Library.Tests.NameGenerators.People
{
	internal class FemaleNameGenerator : NameGenerator
	{
		protected override string ResourceFileName
		{
			get
			{
				return "SYNEMEX.Library.Tests.NameGenerators.People.female.txt";
			}
		}
	}
}
