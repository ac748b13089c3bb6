/*
 * Text display modes: single line, multi-line or rich text, numbered 0 to 2.
 */
namespace Synemex.Forms.Domain.Models;

public enum TextDisplayType
{
    SingleLine =0,
    MultiLine =1,
    RichText=2,
}
