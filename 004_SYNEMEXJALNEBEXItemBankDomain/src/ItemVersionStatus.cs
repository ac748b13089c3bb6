/*
 * Lifecycle states of an item version, each pinned to an explicit integer code.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    public enum ItemVersionStatus
    {
        Draft = 0,
        Trial = 1,
        Live = 2,
        Archived = 3
    }
}
