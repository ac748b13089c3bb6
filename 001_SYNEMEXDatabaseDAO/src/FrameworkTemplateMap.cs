/*
 * Defines the Entity Framework mapping for FrameworkTemplate: a database-generated Id key,
 * required core fields, length limits on the name, description and five paired label and value
 * slots, and a few optional fields. The limits become column sizes when the schema is generated
 * and are also checked by validation before changes are saved. Raising a limit here without
 * changing the database lets through values the column cannot hold.
 */
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;

namespace SYNEMEX.Database.DAO
{
    /// <inheritdoc />
    public class FrameworkTemplateMap : EntityTypeConfiguration<FrameworkTemplate>
    {
        /// <inheritdoc />
        public FrameworkTemplateMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Properties
            Property(t => t.Id).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Required with a 75-character cap, so a null name or a longer one fails validation on
            // save.
            Property(t => t.Name)
                .IsRequired()
                .HasMaxLength(75);

            Property(t => t.Description)
                .HasMaxLength(800);

            Property(t => t.Status)
                .IsRequired();

            Property(t => t.Created)
                .IsRequired();

            Property(t => t.Updated)
                .IsRequired();

            Property(t => t.Author)
                .IsRequired();

            Property(t => t.Version)
                .IsRequired();

            Property(t => t.Organisation)
                .IsRequired();

            Property(t => t.Master)
                .IsRequired();

            // Five label slots capped at 50 characters, each paired with the value slot of the
            // same number, capped at 500.
            Property(t => t.MetaLabel1)
                .HasMaxLength(50);

            Property(t => t.MetaLabel2)
                .HasMaxLength(50);

            Property(t => t.MetaLabel3)
                .HasMaxLength(50);

            Property(t => t.MetaLabel4)
                .HasMaxLength(50);

            Property(t => t.MetaLabel5)
                .HasMaxLength(50);

            Property(t => t.MetaValue1)
                .HasMaxLength(500);

            Property(t => t.MetaValue2)
                .HasMaxLength(500);

            Property(t => t.MetaValue3)
                .HasMaxLength(500);

            Property(t => t.MetaValue4)
                .HasMaxLength(500);

            Property(t => t.MetaValue5)
                .HasMaxLength(500);

            // OriginalFramework, Type and TypeId are marked optional, so their columns allow nulls
            // and rows without them still save.
            Property(t => t.OriginalFramework)
                .IsOptional();

            Property(t => t.Type)
                .IsOptional();

            Property(t => t.TypeId)
                .IsOptional();

            Property(t => t.FirstName)
                .HasMaxLength(255);

            Property(t => t.LastName)
                .HasMaxLength(255);

            Property(t => t.RootCompetencyGuid)
                .IsOptional();
        }
    }
}
