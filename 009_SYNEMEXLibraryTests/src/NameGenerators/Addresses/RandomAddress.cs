/*
 * Holds one generated address as public fields; AddressGenerator leaves Address3 unset.
 */
namespace SYNEMEX.Library.Tests.NameGenerators.Addresses
{
	public class RandomAddress
	{
		#region Public Properties

		public string Address1;
		public string Address2;
		public string Address3;
		public string PostCode;
		public string Town;
		public string County;

		#endregion
	}
}
