/*
 * Declares three enums: deadline types, dashboard types and condition types.
 */
namespace Synemex.Forms.Epad.Models;

public enum DeadlineType
{
  None,
  FromStart,
  FromEnd,
  Middle
}

public enum DashboardType
{
  Section,
  Part,
  Instance
}

public enum ConditionType
{
    CompletionStatus,
    CompletionCount,
    ScoreThreshold
}
