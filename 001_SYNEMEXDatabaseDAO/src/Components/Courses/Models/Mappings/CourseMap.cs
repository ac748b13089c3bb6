/*
 * Fluent configuration for Course that keys it on CourseId and sets column lengths, alongside the
 * attributes declared on Course itself.
 */
using System.Data.Entity.ModelConfiguration;


namespace SYNEMEX.Database.DAO.Components.Courses.Models.Mappings
{
    public class CourseMap : EntityTypeConfiguration<Course>
    {
        public CourseMap()
        {
            // Primary Key
            this.HasKey(c => c.CourseId);
            // New courses get their CourseId Guid from the database on insert.
            this.Property(j => j.CourseId).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Title is required here and by its attribute, capped at 255 characters, while
            // Description allows up to 8000.
            this.Property(j => j.Title).HasMaxLength(255).IsRequired();
            this.Property(j => j.Description).HasMaxLength(8000);
            this.Property(j => j.Originator).HasMaxLength(255);
            this.Property(j => j.Abbreviation).HasMaxLength(255);
            this.Property(j => j.SubGroupName).HasMaxLength(155);
            this.Property(j => j.GroupName).HasMaxLength(155);
        }    
    }
}
