/*
 * Draws frequency-weighted surnames from the embedded surnames resource through NameGenerator.
 */
namespace SYNEMEX.Library.Tests.NameGenerators.People
{
	internal class SurnameGenerator : NameGenerator
	{
		protected override string ResourceFileName
		{
			get
			{
				return "SYNEMEX.Library.Tests.NameGenerators.People.surnames.txt";
			}
		}
	}
}
