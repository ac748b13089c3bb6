/*
 * Links a mentor user to an allocated response by integer Id, optionally with a student user; both
 * navigations point at aspnet_Users.
 */
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Users;
using System;

namespace SYNEMEX.Database.DAO.Components.MentorResponses
{
	public class MentorResponses
	{

		public Guid MentorId { get; set; }
		public int AllocatedResponseId { get; set; }
		public Guid? StudentId { get; set; }
		public virtual aspnet_Users Mentor { get; set; }
		public virtual aspnet_Users Student { get; set; }
	}
}
