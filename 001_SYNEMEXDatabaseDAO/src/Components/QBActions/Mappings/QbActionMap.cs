using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.QBActions.Models;

namespace SYNEMEX.Database.DAO.Components.QBActions.Mappings
{
    public class QbActionMap : EntityTypeConfiguration<QbQuestionAction>
    {
        public QbActionMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.QuestionIdentifier).HasMaxLength(100).IsUnicode(false);

            // An action is linked to the assessment versions it applies to.
            this.HasMany(t => t.Assessments).WithOptional().HasForeignKey(t => t.QbQuestionActionId);
        }
    }
}
