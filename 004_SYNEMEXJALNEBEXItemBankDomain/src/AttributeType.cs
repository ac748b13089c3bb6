/*
 * Kinds of attribute value, each pinned to an explicit integer code.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    public enum AttributeType
    {
        String = 0,
        DropDownList = 1,
        File = 2,
        DateTime = 3,
        Number = 4,
        UniqueId = 5,
    }
}
