using System;
using SYNEMEX.JALNEBEX.VLE.Domain;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
	/// <summary>
	/// Event data carrying a single Structure through a read/write property.
	/// </summary>
	public class VleEventArgs : EventArgs
	{
		private Structure structure;

		public Structure Structure
		{
			get { return structure; }
			set { structure = value; }
		}
	}
}
