/*
 * Shared shape of a change record: the one-letter Operation code selects insert, delete or update,
 * and Source starts with a fixed default.
 */
namespace Synemex.Events.Raise.Models
{
    public abstract class ChangeBase
    {
        public string Operation { get; set; }
        public bool IsInsert => Operation == "I";
        public bool IsDelete => Operation == "D";
        public bool IsUpdate => Operation == "U";
        public string Id { get; set; }
        public string CreatedBy { get; set; }

        public bool IsSoftDelete { get; set; }
        public string Source { get; set; } = "myshowcase";
    }
}
