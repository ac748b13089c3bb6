/*
 * Entity Framework configuration for SocialMedia: a database-generated Id key and a Link of up to
 * 500 characters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Models.MyUsers;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class SocialMediaMap : EntityTypeConfiguration<SocialMedia>
    {
        public SocialMediaMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // Identity: the database creates Id on insert and Entity Framework reads it back.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.Link).HasMaxLength(500);
        }
    }
}
