/*
 * Audited base for item responses, adding an optional score and hidden and persisted flags.
 */
namespace Synemex.Forms.Domain.Models
{
    public class BaseResponseModel : BaseModelWithAuditing
    {
        public float? Score { get; set; }
        public bool Hidden { get; set; }
        public bool? IsPersisted { get; set; }
    }
}
