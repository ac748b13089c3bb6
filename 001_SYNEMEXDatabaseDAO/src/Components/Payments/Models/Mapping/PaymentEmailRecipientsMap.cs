/*
 * Entity Framework configuration for PaymentEmailRecipients, which sets Id as its primary key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Payments.Models.Mapping
{
    public class PaymentEmailRecipientsMap : EntityTypeConfiguration<PaymentEmailRecipients>
    {
        public PaymentEmailRecipientsMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // With Identity, the database fills Id on insert and Entity Framework reads it back.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
