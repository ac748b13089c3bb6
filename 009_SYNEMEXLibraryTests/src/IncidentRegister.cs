/*
 * Names the incident register that a LinkToIncidentAttribute refers to.
 */
using System;

namespace SYNEMEX.Library.Tests
{
	[Serializable]
	public enum IncidentRegister
	{
		SpiraTeam,
		Harvest,
	}
}
