/*
 * Entity for one named feature setting, a string Value grouped under a Category, with optional
 * created and updated stamps and the InstanceFeature rows that refer to it.
 */
using System.Collections.Generic;
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Application.Models
{
    /// <summary>
    /// Row of the ef_Feature table; the columns follow the migrations.
    /// </summary>
    public class Feature
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string Category { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedById { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? UpdatedById { get; set; }

        /// <summary>
        /// Virtual, so Entity Framework may lazy-load it through a proxy.
        /// </summary>
        public virtual ICollection<InstanceFeature> InstanceFeatures { get; set; }
    }
}
