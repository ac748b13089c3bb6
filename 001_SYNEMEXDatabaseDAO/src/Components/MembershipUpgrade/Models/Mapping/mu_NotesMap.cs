/*
 * Keys mu_Notes on both a database-generated Id and AssessmentId. AssessmentId is the required
 * foreign key that places each note under one mu_Assessment and fills that assessment's Notes
 * collection when loaded.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_NotesMap : EntityTypeConfiguration<mu_Notes>
    {
        public mu_NotesMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.AssessmentId });

            // Relationships
            this.HasRequired(t => t.Assessment)
                .WithMany(t => t.Notes)
                .HasForeignKey(t => t.AssessmentId);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
