/*
 * Configures how Entity Framework stores APILog rows. It sets a database-generated Id key, then a
 * maximum length for each string column and whether that column is Unicode. Columns set with
 * IsUnicode(false) become single-byte varchar columns on SQL Server. Properties not named here,
 * such as CorrelationId and RequestTime, follow EF conventions.
 */
using SYNEMEX.Database.DAO.Components.Logging.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models.Mapping
{
    public class APILogMap : EntityTypeConfiguration<APILog>
    {
        public APILogMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // 45 characters fits the longest textual IPv6 address, including the form with an
            // embedded IPv4 address.
            this.Property(t => t.ClientIp)
                .HasMaxLength(45)
                .IsUnicode(false);

            this.Property(t => t.Method)
                .HasMaxLength(20)
                .IsUnicode(false);

            this.Property(t => t.DeveloperKey)
                .HasMaxLength(50)
                .IsUnicode(false);

            // ResponseUser, DeviceToken, RequestToken1 and ResponseToken1 do not call
            // IsUnicode(false), so they stay Unicode (nvarchar).
            this.Property(t => t.ResponseUser)
                .HasMaxLength(50);

            this.Property(t => t.Controller)
                .HasMaxLength(255)
                .IsUnicode(false);

            this.Property(t => t.Authorization)
                .HasMaxLength(100)
                .IsUnicode(false);

            this.Property(t => t.DeviceToken)
                .HasMaxLength(100);

                this.Property(t => t.DeveloperKey)
                .HasMaxLength(36)
                .IsUnicode(false);

            this.Property(t => t.ControllerToken1)
                .HasMaxLength(50)
                .IsUnicode(false);

            this.Property(t => t.ControllerToken2)
                .HasMaxLength(50)
                .IsUnicode(false);

            this.Property(t => t.ControllerToken3)
                .HasMaxLength(50)
                .IsUnicode(false);

            this.Property(t => t.ControllerToken4)
                .HasMaxLength(50)
                .IsUnicode(false);

            // A URI longer than 2083 characters will not fit this column.
            this.Property(t => t.URI)
                .HasMaxLength(2083)
                .IsUnicode(false);

            this.Property(t => t.RequestToken1)
                .HasMaxLength(50);

            this.Property(t => t.ResponseToken1)
                .HasMaxLength(50);
        }
    }
}
