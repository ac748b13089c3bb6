/*
 * Text formats: plain, preFormatted and xhtml, by member name.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum TextFormat
    {
        plain,
        preFormatted,
        xhtml
    }
}
