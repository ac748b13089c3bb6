/*
 * Builds random people by first drawing a sex, then a first name from the male or female list to
 * match it, then a surname from the surname list. Every draw uses the shared NameGenerator Random,
 * so after Reseed the same sequence of calls gives the same people.
 */
using System.Collections.Generic;

namespace SYNEMEX.Library.Tests.NameGenerators.People
{
	public enum Sex
	{
		Male,
		Female,
	}

	public class RandomPerson
	{
		#region Public Properties

		public string FirstName;
		public string LastName;
		public Sex Sex;

		#endregion
	}

	public static class PersonGenerator
	{
		#region Private Static Fields

		private static readonly MaleNameGenerator MaleNames = new MaleNameGenerator();
		private static readonly FemaleNameGenerator FemaleNames = new FemaleNameGenerator();
		private static readonly SurnameGenerator Surnames = new SurnameGenerator();

		#endregion

		#region Public Static Properties

		public static Sex RandomSex
		{
			get
			{
				// A draw of 0 gives Male and 1 gives Female, each equally likely.
				return (NameGenerator.NextRandomNumber(2) != 0 ? Sex.Female : Sex.Male);
			}
		}

		#endregion

		#region Public Static Methods

		public static List<RandomPerson> GetPeople(int count)
		{
			var people = new List<RandomPerson>();

			for (var i = 0; i < count; i++)
			{
				people.Add(GetPerson());
			}

			return people;
		}

		public static RandomPerson GetPerson()
		{
			var person = new RandomPerson
			{
				Sex = RandomSex,
			};
			
			person.FirstName = (person.Sex == Sex.Male ? MaleNames.RandomName : FemaleNames.RandomName);
			person.LastName = Surnames.RandomName;

			return person;
		}

		#endregion
	}
}
