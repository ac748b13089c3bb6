/*
 * Holds string constants for the five form response categories: completed, drafts, emailForLater,
 * peer and flagged.
 */
namespace Synemex.Forms.Domain.Constants
{
    public class FormResponseTypes
    {
        public const string Completed = "completed";
        public const string Drafts = "drafts";
        public const string EmailForLater = "emailForLater";
        public const string Peer = "peer";
        public const string Flagged= "flagged";
    }
}
