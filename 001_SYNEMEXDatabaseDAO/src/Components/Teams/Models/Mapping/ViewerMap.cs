using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Teams.Models.Mapping
{
    public class ViewerMap : EntityTypeConfiguration<Viewer>
    {
        public ViewerMap()
        {
            // Primary Key; the table's default (newsequentialid) fills it on insert.
            this.HasKey(t => t.ViewerId);
            this.Property(t => t.ViewerId).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Deleting a team deletes its viewers (ON DELETE CASCADE in the migration).
            this.HasRequired(t => t.Team).WithMany(t => t.Viewers).HasForeignKey(t => t.TeamId).WillCascadeOnDelete(true);

            // Table
            this.ToTable("Viewers");
        }
    }
}
