/*
 * Entity holding one user's value for one attribute, keyed by AttributeId and UserId as
 * UserAttributesMap configures.
 */
using System;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Components.UserAttributes.Models
{
    public class UserAttributes
    {
        public System.Guid AttributeId { get; set; }
        public System.Guid UserId { get; set; }
        /// <summary>
        /// The value sits in a text column, a nullable date column or a nullable bool column.
        /// </summary>
        public string TextValue { get; set; }
        public Nullable<System.DateTime> DateValue { get; set; }
        public Nullable<bool> BoolValue { get; set; }

        public virtual Attributes Attribute { get; set; }
        public virtual aspnet_Users User { get; set; }
    }
}
