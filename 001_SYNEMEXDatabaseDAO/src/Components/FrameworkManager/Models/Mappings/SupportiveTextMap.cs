/*
 * Configures how Entity Framework maps SupportiveText rows. The Id key is generated by the
 * database on insert. The fluent rules below restate the entity's annotations and take precedence
 * if the two ever disagree.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models.Mappings
{
    /// <inheritdoc />
    public class SupportiveTextMap : EntityTypeConfiguration<SupportiveText>
    {
        /// <inheritdoc />
        public SupportiveTextMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            this.Property(t => t.CompetencyId)
                .IsRequired();

            this.Property(t => t.Level)
                .IsRequired();

            // Not marked required, so Text may be null; the 800-character cap matches the
            // StringLength annotation on the entity.
            this.Property(t => t.Text)
                .HasMaxLength(800);

            this.Property(t => t.Updated)
                .IsRequired();
        }
    }
}
