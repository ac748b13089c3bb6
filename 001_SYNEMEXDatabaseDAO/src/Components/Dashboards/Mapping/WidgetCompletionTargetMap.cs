/*
 * Maps the WidgetCompletionTarget link entity so each row joins one required widget to one
 * required completion target.
 */
using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Components.Dashboards.Models;
using SYNEMEX.Database.DAO.Models.Organisations;

namespace SYNEMEX.Database.DAO.Components.Dashboards.Mapping
{
    public class WidgetCompletionTargetMap : EntityTypeConfiguration<WidgetCompletionTarget>
    {
        public WidgetCompletionTargetMap()
        {
            HasRequired(w => w.Widget)
                .WithMany(w => w.CompletionTargets)
                .HasForeignKey(w => w.WidgetId);

            // CompletionTargetId must reference an existing target, and that target's Widgets
            // collection holds these link rows.
            HasRequired(w => w.CompletionTarget)
                .WithMany(w => w.Widgets)
                .HasForeignKey(w => w.CompletionTargetId);
        }
    }
}
