/*
 * Entity Framework configuration for TemplateItem: its key Id and its one-to-many link to
 * TemplateChild rows.
 */
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.ComponentTemplate.Models.Mapping {
    public class TemplateItemMap : EntityTypeConfiguration<TemplateItem> {
        public TemplateItemMap() {
            // Primary Key
            this.HasKey(t => t.Id);
            // Required link, so each child must carry a TemplateItemId of an existing item.
            this.HasMany(t => t.Children).WithRequired(t => t.TemplateItem).HasForeignKey(t => t.TemplateItemId);
        }
    }
}
