/*
 * Entity for a named template item with a description and a virtual, lazily loadable collection of
 * TemplateChild entries.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Components.ComponentTemplate.Models {

    public class TemplateItem {
        public Guid Id { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }

        public virtual ICollection<TemplateChild> Children { get; set; }
    }
}
