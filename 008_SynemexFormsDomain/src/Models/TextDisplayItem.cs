/*
 * A text display item with only the inherited styling fields.
 */
namespace Synemex.Forms.Domain.Models;

public class TextDisplayItem : StyledItem
{
}
