/*
 * Maps CourseFutureBooking with Id as its key, marked as a store-generated identity so the
 * database supplies Id on insert instead of the application.
 */
using System.Data.Entity.ModelConfiguration;


namespace SYNEMEX.Database.DAO.Components.Courses.Models.Mappings
{
    public class CourseFutureBookingMap : EntityTypeConfiguration<CourseFutureBooking>
    {
        public CourseFutureBookingMap()
        {
            // Primary Key
            this.HasKey(c => c.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
        }
    }
}
