/*
 * Draws frequency-weighted male first names from the embedded male resource.
 */
namespace SYNEMEX.Library.Tests.NameGenerators.People
{
	internal class MaleNameGenerator : NameGenerator
	{
		protected override string ResourceFileName
		{
			get
			{
				return "SYNEMEX.Library.Tests.NameGenerators.People.male.txt";
			}
		}
	}
}
