using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Teams.Models.Mapping
{
    public class TeamMap : EntityTypeConfiguration<Team>
    {
        public TeamMap()
        {
            // Primary Key; the table's default (newsequentialid) fills it on insert.
            this.HasKey(t => t.TeamId);
            this.Property(t => t.TeamId).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Table
            this.ToTable("Teams");
        }
    }
}
