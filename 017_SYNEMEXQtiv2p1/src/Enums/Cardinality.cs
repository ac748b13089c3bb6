/*
 * Lists the value structures. VariableDeclaration parses these case-insensitively.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum Cardinality
    {
        single,
        multiple,
        ordered,
        record
    }
}
