/*
 * Links a rubric to framework and grading scheme ids; the constructor forwards id, creator and
 * optional tenant to ModelBase.
 */
namespace Synemex.Etl.Data.Models;

public class Rubric : ModelBase
{
    public Rubric(string id, string createdBy, Guid? tenantId) : base(id, createdBy, tenantId)
    {
    }

    public string FrameworkBranchId { get; set; }
    public string FrameworkId { get; set; }
    public string GradingSchemeId { get; set; }
    public string TargetGradingSchemeValueId { get; set; }
}
