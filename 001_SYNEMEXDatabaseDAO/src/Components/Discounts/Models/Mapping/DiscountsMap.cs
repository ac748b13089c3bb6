/*
 * Entity Framework configuration for Discounts, which makes Id its primary key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Discounts.Models.Mapping
{
    public class DiscountsMap : EntityTypeConfiguration<Discounts>
    {
        public DiscountsMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // Identity: the database fills Id on insert and Entity Framework reads it back.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
