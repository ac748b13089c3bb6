/*
 * Entity linking an organisation to an attribute by their Guid ids; the virtual navigation
 * properties let Entity Framework load both related objects lazily.
 */
using System;
using SYNEMEX.Database.DAO.Models.Organisations;

namespace SYNEMEX.Database.DAO.Components.UserAttributes.Models
{
    public class OrganisationAttributes
    {
        public System.Guid AttributeId { get; set; }
        public System.Guid OrganisationId { get; set; }

        public virtual Organisation Organisation { get; set; }
        public virtual Attributes Attribute { get; set; }
    }
}
