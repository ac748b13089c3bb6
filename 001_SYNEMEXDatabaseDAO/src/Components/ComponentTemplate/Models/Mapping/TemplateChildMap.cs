/*
 * Entity Framework configuration for TemplateChild; it sets only the key Id, and the link to its
 * item is configured in TemplateItemMap.
 */
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.ComponentTemplate.Models.Mapping {
    public class TemplateChildMap : EntityTypeConfiguration<TemplateChild> {
        public TemplateChildMap() {
            // Primary Key
            this.HasKey(t => t.Id);
        }
    }
}
