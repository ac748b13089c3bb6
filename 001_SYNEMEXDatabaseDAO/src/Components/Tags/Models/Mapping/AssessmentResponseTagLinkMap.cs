/*
 * Keys AssessmentResponseTagLink on Id, TagId and AssessmentResponseId together; none of the three
 * is marked here as generated by the database.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Tags.Models.Mapping
{
    public class AssessmentResponseTagLinkMap : EntityTypeConfiguration<AssessmentResponseTagLink>
    {
        public AssessmentResponseTagLinkMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.TagId, t.AssessmentResponseId });
        }
    }
}
