/*
 * Builds random English-style addresses by combining weighted picks from the street, house-name
 * and county generators with this class's own Random, which supplies street numbers, the
 * house-name choice, postcode characters and the town choice. GetAddress fills the first two lines
 * and the county, then derives the postcode and town from that county, so both depend on the
 * county string exactly as the county resource spells it. A county missing from TownsByCounties
 * still gets a postcode but falls back to the town "RandomTown". NameGenerator.Reseed affects only
 * the weighted name picks, because the Random here keeps its own default-seeded sequence, so whole
 * addresses are not reproducible from a seed.
 */
using System.Collections.Generic;
using System;

namespace SYNEMEX.Library.Tests.NameGenerators.Addresses
{
	public static class AddressGenerator
	{
		#region Private static readonly

		private static readonly AddressStreetGenerator Streets = new AddressStreetGenerator();
		private static readonly AddressHouseNameGenerator HouseNames = new AddressHouseNameGenerator();
		private static readonly AddressCountyGenerator Counties = new AddressCountyGenerator();
		private static readonly Random Random = new Random();
		/// <summary>
		/// Maps a county name to its candidate towns; lookups are case-sensitive exact matches
		/// against the name the county generator returns, and each listed town is equally likely.
		/// </summary>
		private static readonly Dictionary<string, string[]> TownsByCounties = new Dictionary<string, string[]>
        {
            {"Bedford", new[] { "Bedford", "Luton", "Dunstable", "Leighton Buzzard", "Biggleswade", "Sandy" } },
            {"West Berkshire", new[] { "Reading", "Bracknell", "Maidenhead", "Newbury", "Windsor", "Wokingham", "Abingdon" } },
            {"Buckinghamshire", new[] { "Aylesbury", "Milton Keynes", "Slough", "Buckingham", "High Wycombe" } },
            {"Cambridgeshire", new[] { "Cambridge", "Wisbech", "Ely", "March", "Whittlesey", "Chatteris", "Linton" } },
            {"Cheshire", new[] { "Chester", "Stockport", "Birkenhead", "Wallasey", "Runcorn", "Macclesfield", "Crewe" } },
            {"Cornwall", new[] { "Bodmin", "Truro", "Camborne", "Redruth", "St. Austell", "Falmouth", "Penzance", "Newquay" } },
            {"Cumberland", new[] { "Carlisle", "Whitehaven", "Workington", "Penrith", "Keswick", "Brampton" } },
            {"Derbyshire", new[] { "Derby", "Chesterfield", "Ilkeston", "Swadlincote", "Buxton", "Matlock", "Ashbourne" } },
            {"Devon", new[] { "Exeter", "Plymouth", "Torquay", "Paignton", "Barnstaple", "Tiverton", "Newton Abbot", "Tavistock" } },
            {"Dorset", new[] { "Dorchester", "Poole", "Weymouth", "Sherborne", "Wimborne Minster", "Shaftesbury" } },
            {"County Durham", new[] { "Durham", "Sunderland", "Stockton-on-Tees", "Darlington", "Hartlepool", "Gateshead", "Washington" } },
            {"Essex", new[] { "Chelmsford", "Basildon", "Romford", "Southend", "Colcheter", "Harlow", "Brentwood", "West Ham" } },
            {"Gloucestershire", new[] { "Gloucester", "Bristol", "Cheltenham", "Stroud", "Cirencester", "Tewkesbury" } },
            {"Hampshire", new[] { "Winchester", "Southampton", "Portsmouth", "Bournemouth", "Basingstoke", "Newport" } },
            {"Herefordshire", new[] { "Hereford", "Ross-on-Wye", "Leominster", "Ledbury", "Bromyard", "Kington" } },
            {"Hertfordshire", new[] { "Hertford", "Watford", "St. Albans", "Hemel Hempstead", "Stevenage", "Hatfield" } },
            {"Huntingdonshire", new[] { "Huntingdon", "St. Ives", "St. Neots", "Ramsey", "Yaxley" } },
            {"Kent", new[] { "Maidstone", "Canterbury", "Bromley", "Rochester", "Margate", "Folkestone", "Dover", "Greenwich" } },
            {"Lancashire", new[] { "Lancaster", "Liverpool", "Manchester", "Preston", "Bolton", "Warrington", "Barrow-in-Furness" } },
            {"Leicestershire", new[] { "Leicester", "Loughborough", "Hinckley", "Melton Mowbray", "Coalville", "Lutterworth" } },
            {"Lincolnshire", new[] { "Lincoln", "Grimsby", "Scunthorpe", "Boston", "Grantham", "Stamford", "Skegness", "Louth" } },
            {"Middlesex", new[] { "City of London", "Harrow", "Enfield", "Staines", "Ealing", "Potters Bar", "Westminster " } },
            {"Norfolk", new[] { "Norwich", "Great Yarmouth", "King's Lynn", "Dereham", "Cromer", "Hunstanton" } },
            {"Northamptonshire", new[] { "Northampton", "Peterborough", "Corby", "Kettering", "Wellingborough" } },
            {"Northumberland", new[] { "Alnwick", "Newcastle-upon-Tyne", "Morpeth", "Hexham", "Berwick-upon-Tweed" } },
            {"Nottinghamshire", new[] { "Nottingham", "Mansfield", "Worksop", "Newark", "Retford", "Southwell" } },
            {"Oxfordshire", new[] { "Oxford", "Banbury", "Witney", "Bicester", "Henley-on-Thames", "Carterton", "Thame" } },
            {"Rutland", new[] { "Oakham", "Uppingham. Cottesmore" } },
            {"Shropshire", new[] { "Shrewsbury", "Telford", "Oswestry", "Bridgnorth", "Whitchurch", "Market Drayton", "Ludlow" } },
            {"Somerset", new[] { "Taunton", "Bath", "Weston-super-Mare", "Yeovil", "Bridgwater", "Wells", "Glastonbury" } },
            {"Staffordshire", new[] { "Stafford", "Stoke-on-Trent", "Wolverhampton", "Walsall", "Cannock", "Lichfield" } },
            {"Suffolk", new[] { "Ipswich", "Bury St. Edmunds", "Lowestoft", "Felixstowe", "Sudbury", "Haverhill", "Bungay" } },
            {"Surrey", new[] { "Guildford", "Croydon", "Woking", "Sutton", "Kingston-on-Thames", "Wandsworth", "Wimbledon", "Brixton" } },
            {"Sussex", new[] { "Chichester", "Brighton", "Worthing", "Crawley", "Hastings", "Eastbourne", "Bognor Regis", "Horsham" } },
            {"Warwickshire", new[] { "Warwick", "Birmingham", "Coventry", "Nuneaton", "Rugby", "Solihull", "Stratford-upon-Avon" } },
            {"Westmorland", new[] { "Appleby", "Kendal", "Windermere", "Ambleside", "Kirkby Lonsdale" } },
            {"Wiltshire", new[] { "Trowbridge", "Salisbury", "Swindon", "Chippenham", "Devizes", "Marlborough", "Warminster" } },
            {"Worcestershire", new[] { "Worcester", "Dudley", "Kidderminster", "Stourbridge", "Halesowen", "Malvern", "Evesham" } },
            {"York", new[] { "York" } },
            {"North Yorkshire", new[] { "Northallerton", "Middlesbrough", "Scarborough", "Whitby" } },
            {"East Riding", new[] { "Beverley", "Hull", "Bridlington", "Driffield", "Hornsea", "Filey" } },
            {"West Yorkshire", new[] { "Wakefield", "Leeds", "Sheffield", "Bradford", "Halifax", "Harrogate" } },
        };

		#endregion

		#region Public Static Methods

		/// <summary>
		/// Calls GetAddress count times; a count of zero or less returns an empty list.
		/// </summary>
		public static List<RandomAddress> GetAddresses(int count)
		{
			var addresses = new List<RandomAddress>();

			for (var i = 0; i < count; i++)
			{
				addresses.Add(GetAddress());
			}

			return addresses;
		}

		/// <summary>
		/// Takes the first two characters of the county as the area letters, or "NA" when the
		/// county has two characters or fewer; e.g. "Devon" could give "De3 5KT": area letters, one
		/// digit, a space, then a digit and two uppercase letters.
		/// </summary>
		internal static string RandomPostcode(string county)
		{
			var postcodeStart = "NA";

			// county must not be null, as Length is read directly.
			if (county.Length > 2)
				postcodeStart = county.Substring(0, 2);

			var postcode = string.Format(
				"{0}{1} {2}{3}{4}",
				postcodeStart,
				Random.Next(9),
				Random.Next(9),
				char.ConvertFromUtf32(Random.Next(65, 90)),
				char.ConvertFromUtf32(Random.Next(65, 90))
				);

			return postcode;
		}

		/// <summary>
		/// Returns a uniformly chosen town for a known county, or the literal "RandomTown" when the
		/// county is not a key or has no towns; e.g. "York" always yields "York".
		/// </summary>
		internal static string RandomTown(string county)
		{
			var returnValue = "RandomTown";

			string[] towns;

			// TryGetValue leaves towns null on a miss, which the check below turns into the
			// fallback.
			TownsByCounties.TryGetValue(county, out towns);

			if (towns != null && towns.Length > 0)
				returnValue = towns[Random.Next(towns.Length)];

			return returnValue;
		}

		/// <summary>
		/// Line one is a house number below 100 followed by a weighted street name; about one call
		/// in ten (Random.Next(10) == 1) moves that street line to line two and puts a weighted
		/// house name in line one, otherwise line two is empty. Address3 is never set here, so it
		/// stays null.
		/// </summary>
		public static RandomAddress GetAddress()
		{
			string line1, line2;

			line1 = string.Format("{0} {1}", Random.Next(100), Streets.RandomName);
			line2 = string.Empty;

			if (Random.Next(10) == 1)
			{
				line2 = line1;
				line1 = HouseNames.RandomName;
			}

			var a = new RandomAddress
			        	{
			        		Address1 = line1,
			        		Address2 = line2,
			        		County = Counties.RandomName
			        	};

			// Postcode and town are set after construction because both are derived from the
			// County value chosen in the initializer.
			a.PostCode = RandomPostcode(a.County);
			a.Town = RandomTown(a.County);

			return a;
		}

		#endregion
	}
}
