/*
 * Lists the value types a variable's baseType can take. The @ prefix lets keyword names match the
 * attribute text.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum BaseType
    {
        identifier,
        boolean,
        integer,
        @float,
        @string,
        point,
        pair,
        directedPair,
        duration,
        @file,
        uri
    }
}
