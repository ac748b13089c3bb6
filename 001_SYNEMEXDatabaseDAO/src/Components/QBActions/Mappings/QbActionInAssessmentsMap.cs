/*
 * Entity Framework configuration for QbActionsInAssessments, which sets Id as its primary key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.QBActions.Models;

namespace SYNEMEX.Database.DAO.Components.QBActions.Mappings
{
    public class QbActionInAssessmentsMap : EntityTypeConfiguration<QbActionsInAssessments>
    {
        public QbActionInAssessmentsMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // With Identity, the database fills Id on insert and Entity Framework reads it back.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
