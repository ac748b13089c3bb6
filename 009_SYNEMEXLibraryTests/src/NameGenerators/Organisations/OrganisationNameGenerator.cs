/*
 * Draws frequency-weighted organisation names from the embedded organisations resource through
 * NameGenerator.
 */
namespace SYNEMEX.Library.Tests.NameGenerators.Organisations
{
	internal class OrganisationNameGenerator : NameGenerator
	{
		protected override string ResourceFileName
		{
			get
			{
				return "SYNEMEX.Library.Tests.NameGenerators.Organisations.organisations.txt";
			}
		}
	}
}
