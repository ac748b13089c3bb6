/*
 * Join entity pairing one Instance with one Feature, carrying both foreign key ids and both
 * navigation properties.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Application.Models
{
    public class InstanceFeature
    {
        public Guid InstanceId { get; set; }
        public Instance Instance { get; set; }

        public Guid FeatureId { get; set; }
        public Feature Feature { get; set; }
    }
}
