/*
 * A template section: a translatable plain-text Name, its items, the owning template Id, and
 * auto-translation settings.
 */
using Synemex.Forms.Domain.Attributes;

namespace Synemex.Forms.Domain.Models;

public class FormSection : BaseModel
{
    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string>? Name { get; set; }

    public List<BaseFormItem>? Items { get; set; }

    public Guid FormTemplateId { get; set; }
    public List<TranslationSetting> AutoTranslations { get; set; } = new();
}
