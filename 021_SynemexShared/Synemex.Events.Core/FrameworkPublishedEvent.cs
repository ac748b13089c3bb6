namespace Synemex.Events.Core;

/// <summary>
/// A competency framework was published, with its whole branch tree.
/// </summary>
public class FrameworkPublishedEvent : EventBase
{
    public string CreatedBy { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public List<PublishedFrameworkBranch> Branches { get; set; } = new();
}

public class PublishedFrameworkBranch
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public List<PublishedFrameworkBranch> Branches { get; set; } = new();
}
