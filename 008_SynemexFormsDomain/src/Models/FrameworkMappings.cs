/*
 * Links a form to a framework branch. ProcessFrameworkEvidence uses BranchId and fills in
 * EvidenceId when AddAsEvidence is true.
 */
namespace Synemex.Forms.Domain.Models
{
    public class FrameworkMappings
    {
        public string FrameworkVersionId { get; set; }
        public string BranchId { get; set; }
        public bool? AddAsEvidence { get; set; }

        public string EvidenceId { get; set; }
    }
}
