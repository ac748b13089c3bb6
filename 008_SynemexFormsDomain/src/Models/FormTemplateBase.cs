/*
 * Abstract base holding shared template data: translatable name and description keyed by
 * localization key, thumbnail, framework mappings, status, version, tenant, publication details,
 * tags and auto-translation settings. Status is meant to hold the Published or Draft constant.
 * Publisher carries a UserDetails attribute that names PublishedBy and SimpleUser.
 */
using Synemex.UserGetService.Client.Models;
using Synemex.Forms.Domain.Attributes;

namespace Synemex.Forms.Domain.Models;

public abstract class FormTemplateBase : BaseModelWithAuditing
{
    public const string Published = "published";
    public const string Draft = "draft";

    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string>? Name { get; set; }

    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string>? Description { get; set; }

    public string? Thumbnail { get; set; }

    public bool CanExposeResponses { get; set; }

    /// <summary>
    /// These mappings are the ones ProcessFrameworkEvidence reads through ResponseContent when it
    /// creates evidence.
    /// </summary>
    public List<FrameworkMappings> FrameworkMappings { get; set; }

    public string Status { get; set; }
    public int? Version { get; set; }

    public string? TenantId { get; set; }

    public string? PublishedBy { get; set; }

    [UserDetails(nameof(PublishedBy), typeof(SimpleUser))]
    public SimpleUser? Publisher { get; set; }

    public DateTime? DatePublished { get; set; }
    public List<string>? Tags { get; set; }
    public List<TranslationSetting> AutoTranslations { get; set; } = new();
}
