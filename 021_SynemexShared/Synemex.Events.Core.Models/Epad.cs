namespace Synemex.Events.Core.Models;

/// <summary>
/// Text held once per language key, as the ePAD JSON stores names and descriptions. Value is the
/// first text held, or null when there is none.
/// </summary>
public class TranslatedText : Dictionary<string, string>
{
    public string Value => Count > 0 ? Values.First() : null;
}

/// <summary>
/// Fields every level of the ePAD tree shares. RealName is the display text of Name.
/// </summary>
public abstract class EpadModelBase
{
    public string Id { get; set; }

    public TranslatedText Name { get; set; }

    public string RealName => Name?.Value;
}

/// <summary>
/// An ePAD instance as carried by EpadInstanceEvent: the instance JSON read into parts, sections,
/// tabs and items.
/// </summary>
public class Epad : EpadModelBase
{
    public string Status { get; set; }

    public string CohortId { get; set; }

    public string TemplateId { get; set; }

    public DateTime? CreatedOn { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public List<EpadPart> Parts { get; set; } = new();
}

public class EpadPart : EpadModelBase
{
    public TranslatedText Description { get; set; }

    public double TargetHours { get; set; }

    public List<EpadSection> Sections { get; set; } = new();
}

public class EpadSection : EpadModelBase
{
    public List<EpadTab> Tabs { get; set; } = new();

    public List<EpadItem> Items { get; set; } = new();
}

public class EpadTab : EpadModelBase
{
    public List<EpadItem> Items { get; set; } = new();
}

public class EpadItem : EpadModelBase
{
    public string FormTemplateId { get; set; }

    public string Type { get; set; }
}
