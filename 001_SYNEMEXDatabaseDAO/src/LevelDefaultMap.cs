/*
 * Maps LevelDefault with a database-generated Id key and required MinLevel and MaxLevel columns.
 * Nothing here checks the two values against each other.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;

namespace SYNEMEX.Database.DAO
{
    /// <inheritdoc />
    public class LevelDefaultMap : EntityTypeConfiguration<LevelDefault>
    {
        /// <inheritdoc />
        public LevelDefaultMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            this.Property(t => t.MinLevel)
                .IsRequired();

            this.Property(t => t.MaxLevel)
                .IsRequired();
        }
    }
}
