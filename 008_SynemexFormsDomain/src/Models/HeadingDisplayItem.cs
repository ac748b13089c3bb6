/*
 * A heading item adds nothing to StyledItem's alignment, colour and size settings.
 */
namespace Synemex.Forms.Domain.Models;

public class HeadingDisplayItem : StyledItem
{
}
