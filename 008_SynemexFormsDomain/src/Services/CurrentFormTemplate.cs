/*
 * Plain holder for a FormTemplateWithPermissions and a Permissions value, both set from outside;
 * it has no logic of its own.
 */
using Synemex.Forms.Domain.Contracts;
using Synemex.Forms.Domain.Models;
using Synemex.Security.Core;

namespace Synemex.Forms.Domain.Services
{
    public class CurrentFormTemplate : ICurrentFormTemplate, IHavePermissions
    {
        public FormTemplateWithPermissions FormTemplate { get; set; }
        public Permissions Permissions { get ; set; }
    }
}
