/*
 * A numeric item whose default and correct values are nullable doubles, while its answer is held
 * as a string.
 */
namespace Synemex.Forms.Domain.Models;

public class NumericalInteraction: MarkInteractionItem
{
    public double? DefaultValue { get; set; }
    public double? CorrectValue { get; set; }
    public bool ShowAdvanced { get; set; }
    public NumericResponse Response { get; set; }
}
