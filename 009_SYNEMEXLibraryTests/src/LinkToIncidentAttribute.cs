/*
 * Tags a method with an incident's register, identifier and comment; the register is fixed once
 * constructed, while identifier and comment stay settable.
 */
using System;

namespace SYNEMEX.Library.Tests
{
	[Serializable]
	[AttributeUsage(AttributeTargets.Method)]
	public class LinkToIncidentAttribute : Attribute
	{
		public LinkToIncidentAttribute(IncidentRegister register,string incidentId, string comment)
		{
			IncidentId = incidentId;
			Comment = comment;

			Register = register;
		}

		public string IncidentId { get; set; }
		public string Comment { get; set; }
		public IncidentRegister Register {get; private set;}
	}
}
