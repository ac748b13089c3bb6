/*
 * Carries total and unverified hour figures for one user within one part.
 */
namespace Synemex.Forms.Epad.Models
{
    public class PartRecordedHours
    {
        public double Total { get; set; }
        public double Unverified { get; set; }
        public string UserId { get; set; }
        public string PartId { get; set; }
    }
}
