/*
 * Entity Framework configuration for Task that maps it to the Tasks table and limits the length of
 * its text columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Tasks.Models.Mappings
{
    public class TaskMap : EntityTypeConfiguration<Task>
    {
        public TaskMap()
        {
            // Primary Key; the table's default (newsequentialid) fills it on insert.
            this.HasKey(t => t.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.Name).IsRequired().HasMaxLength(75);
            // Description is not marked required, so it may be null, and holds up to 800
            // characters; Name must be non-null and at most 75.
            this.Property(t => t.Description).HasMaxLength(800);

            // Table
            this.ToTable("Tasks");
        }
    }
}
