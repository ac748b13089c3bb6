/*
 * Uses the same four member names in the same order as DeadlineType, so the underlying integer
 * values of the two enums match.
 */
namespace Synemex.Forms.Epad.Models;

public enum NominatedAssessorDeliveryType
{
  None,
  FromStart,
  FromEnd,
  Middle
}
