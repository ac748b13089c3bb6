/*
 * Base for interaction items that carry a mark value, stored as a float.
 */
namespace Synemex.Forms.Domain.Models;



public class MarkInteractionItem : FormInteractionItem
{
    public float NumMarks { get; set; }
}
