using System;

namespace SYNEMEX.Database.DAO.Components.ComponentTemplate.Models {

    /// <summary>
    /// One child of a TemplateItem.
    /// </summary>
    public class TemplateChild {
        public Guid Id { get; set; }
        public Guid TemplateItemId { get; set; }

        public virtual TemplateItem TemplateItem { get; set; }
    }
}
