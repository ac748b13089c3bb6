/*
 * Base for display items, adding alignment, a text colour string and size.
 */
namespace Synemex.Forms.Domain.Models;

public class StyledItem : BaseFormItem
{
    public Alignment Alignment { get; set; }
    public string TextColour { get; set; }
    public Size Size { get; set; }
}
