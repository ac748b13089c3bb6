/*
 * Wraps a single weighted organisation name in RandomOrganisation; OrganisationGenerator builds
 * one per call, or a list of count items, drawing from the shared NameGenerator Random, so Reseed
 * makes the sequence repeatable.
 */
using System.Collections.Generic;

namespace SYNEMEX.Library.Tests.NameGenerators.Organisations
{
	public class RandomOrganisation
	{
		#region Public Properties

		public string Name;

		#endregion
	}

	public static class OrganisationGenerator
	{
		#region Private Static Fields

		private static readonly OrganisationNameGenerator OrgNames = new OrganisationNameGenerator();

		#endregion

		#region Public Static Methods

		public static List<RandomOrganisation> GetOrganisations(int count)
		{
			var orgs = new List<RandomOrganisation>();

			for (var i = 0; i < count; i++)
			{
				orgs.Add(GetOrganisation());
			}

			return orgs;
		}

		public static RandomOrganisation GetOrganisation()
		{
			var org = new RandomOrganisation
				{
					Name = OrgNames.RandomName,
				};

			return org;
		}

		#endregion
	}
}
