/*
 * Tells Entity Framework how to map Structure: Id is the key and a database identity, and seven
 * text properties are capped at 500 characters each. The map sets no table name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.VLE.Mapping
{
    public class StructureMap : EntityTypeConfiguration<Structure>
    {
        public StructureMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // Identity means the database assigns Id on insert, so a value set in code before
            // saving is not stored.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.Code).HasMaxLength(500);
            this.Property(t => t.ShortDescription).HasMaxLength(500);
            this.Property(t => t.LearningLogText).HasMaxLength(500);
            this.Property(t => t.AuthoriserName).HasMaxLength(500);
            this.Property(t => t.CertificateAccreditationText).HasMaxLength(500);
            this.Property(t => t.CertifyText).HasMaxLength(500);
            this.Property(t => t.CertificateText).HasMaxLength(500);
        }
    }
}
