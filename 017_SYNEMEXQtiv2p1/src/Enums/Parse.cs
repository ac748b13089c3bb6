/*
 * The two members, xml (0) and text (1), name the two ways content can be parsed.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{

    public enum Parse
    {
        xml,
        text
    }
}
