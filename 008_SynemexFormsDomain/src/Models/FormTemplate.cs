/*
 * A concrete template: the shared template data plus its sections.
 */
namespace Synemex.Forms.Domain.Models;

public class FormTemplate : FormTemplateBase
{
    public List<FormSection>? Sections { get; set; }
}
