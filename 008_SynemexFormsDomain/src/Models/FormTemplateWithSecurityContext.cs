/*
 * A template that carries the current security context in CurrentPermissions.
 */
using Synemex.Security.Core;

namespace Synemex.Forms.Domain.Models;

public class FormTemplateWithSecurityContext : FormTemplate
{
    public CurrentSecurityContext CurrentPermissions { get; set; }
}
