/*
 * Exposes a settable template with permissions, plus the inherited IHavePermissions members.
 */
using Synemex.Forms.Domain.Models;
using Synemex.Security.Core;

namespace Synemex.Forms.Domain.Contracts
{
    public interface ICurrentFormTemplate : IHavePermissions
    {
        FormTemplateWithPermissions FormTemplate { get; set; }
    }
}
