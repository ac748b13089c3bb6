/*
 * Same shape as FormSection, but the items are FullItemModel entries and Name and Items are
 * declared non-nullable.
 */
using Synemex.Forms.Domain.Attributes;

namespace Synemex.Forms.Domain.Models;

public class FormSectionWithFullItems : BaseModel
{
    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string> Name { get; set; }
    public List<FullItemModel> Items { get; set; }
    public Guid FormTemplateId { get; set; }
    public List<TranslationSetting> AutoTranslations { get; set; } = new();
}
