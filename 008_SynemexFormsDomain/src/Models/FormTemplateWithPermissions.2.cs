/*
 * A template that carries a Permissions object alongside its sections.
 */
using Synemex.Security.Core;

namespace Synemex.Forms.Domain.Models
{
    public class FormTemplateWithPermissions : FormTemplate
    {
        public Permissions Permissions { get; set; }
    }
}
