/*
 * Entity for an event that the booking, session, resource, certificate and financial entities
 * point to by EventInstanceId. It carries length-limited text fields, capacity numbers, feature
 * flags, the owning organisation and venue ids, and the training provider's id and name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// An event (course, workshop...) that people book onto; table dbo.EventInstances.
    /// </summary>
    public class EventInstance
    {
        /// <summary>
        /// EF stores this by number, so Draft, Published, Cancelled and Completed map to 0 to 3 and
        /// reordering them would change stored rows' meaning.
        /// </summary>
        public enum EventInstanceStatus
        {
            Draft,
            Published,
            Cancelled,
            Completed
        }

        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// Required and at most 75 characters.
        /// </summary>
        [Required, MaxLength(75)]
        public string Name { get; set; }

        public Guid? EventType { get; set; }

        [MaxLength(500)]
        public string Notes { get; set; }

        public Guid? Category { get; set; }

        public int Access { get; set; }

        public EventInstanceStatus EventStatus { get; set; }

        [MaxLength(1000)]
        public string Description { get; set; }

        public int MaxCapacity { get; set; }

        public int MinCapacity { get; set; }

        [MaxLength(1000)]
        public string JoiningInstructions { get; set; }

        [MaxLength(1000)]
        public string Requirements { get; set; }

        public bool Certificate { get; set; }

        public bool CompletionRecord { get; set; }

        public bool GroupBookings { get; set; }

        public bool PassMandatory { get; set; }

        /// <summary>
        /// Nullable, so an event need not link to a course.
        /// </summary>
        public Guid? AssociatedCourse { get; set; }

        public DateTime? CreatedOn { get; set; }

        public Guid? CreatedBy { get; set; }

        /// <summary>
        /// Venue, Organisation and TrainingProvider are non-nullable Guids, so an unset one is
        /// Guid.Empty rather than null.
        /// </summary>
        public Guid Venue { get; set; }

        public Guid Organisation { get; set; }

        public bool Enabled { get; set; }

        public Guid TrainingProvider { get; set; }

        public bool NsareAccredited { get; set; }

        /// <summary>
        /// The provider's name is kept alongside its id.
        /// </summary>
        public string TrainingProviderName { get; set; }

        public bool TrainingRecordsSent { get; set; }
    }
}
