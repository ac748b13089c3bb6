/*
 * Links an item id to a condition whose Value is an untyped object.
 */
namespace Synemex.Forms.Epad.Models;

public class Dependency
{
    public string ItemId { get; set; }
    public Condition Condition { get; set; }
}

public class Condition
{
    public ConditionType Type { get; set; }
    public object Value { get; set; }
}
