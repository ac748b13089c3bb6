/*
 * Its new Sections hides the base list; a FormTemplate reference still sees the base list.
 */
namespace Synemex.Forms.Domain.Models;

public class FormTemplateWithFullItems : FormTemplate
{
    public new List<FormSectionWithFullItems> Sections { get; set; }
}
