/*
 * Places a user in a time window, with optional event, course, room, provider and activity ids.
 * Properties marked TrackChanges are the ones to audit, and Id is marked as the record id.
 */
using SYNEMEX.Database.DAO.Auditing;
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Users;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Activities.Models
{
	public class ActivityUser : ITrackedChanges
	{
		[TrackChangeRecordId]
		public Guid Id { get; set; }

		[TrackChanges]
		public Guid UserId { get; set; }

		[TrackChanges]
		public DateTimeOffset StartDateTime { get; set; }

		[TrackChanges]
		public DateTimeOffset EndDateTime { get; set; }

		[TrackChanges]
		public Guid? EventId { get; set; }

		[TrackChanges]
		public string Name { get; set; }

		[TrackChanges]
		public string Description { get; set; }

		[TrackChanges]
		public Guid? CourseId { get; set; }

		[TrackChanges]
		public Guid? RoomId { get; set; }

		[TrackChanges]
		public Guid? TrainingProviderId { get; set; }

		[TrackChanges]
		public Guid? ActivityId { get; set; }

		// Navigation bindings
		public virtual Activity Activity { get; set; }
		public virtual aspnet_Users User { get; set; }


		/// <summary>
		/// Because Comment is NotMapped, it is not stored in this entity's table and exists only on
		/// the object in memory.
		/// </summary>
		[NotMapped]
		public string Comment { get; set; }
	}
}
