/*
 * Adds audit data to a model: who created, updated and deleted it, when each happened, and a
 * deleted flag. Each user id string is paired with a SimpleUser property whose UserDetails
 * attribute names that string property.
 */
using System;
using Synemex.UserGetService.Client.Models;

namespace Synemex.Forms.Domain.Models
{
    public class BaseModelWithAuditing : BaseModel
    {
        public string CreatedBy { get; set; }

        [UserDetails(nameof(CreatedBy), typeof(SimpleUser))]
        public SimpleUser Creator { get; set; }

        public string UpdatedBy { get; set; }

        [UserDetails(nameof(UpdatedBy), typeof(SimpleUser))]
        public SimpleUser Updater { get; set; }

        public string DeletedBy { get; set; }

        [UserDetails(nameof(DeletedBy), typeof(SimpleUser))]
        public SimpleUser Deleter { get; set; }

        public DateTime DateCreated { get; set; }

        public DateTime DateUpdated { get; set; }

        public DateTime? DateDeleted { get; set; }

        public bool IsDeleted { get; set; }
    }
}
