/*
 * Holds the template an instance is built from, an exported form of it, and the settings for an
 * import. EpadTemplate adds branding, organisation, naming, limit and flag settings to EpadBase
 * and lists its parts. ExportedEpadTemplate replaces that list with exported parts and adds a
 * source URL and roles. ImportSettings wraps an exported template with the target and option
 * choices for an import.
 */
using Synemex.Forms.Epad.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Dynamic;
using Synemex.Forms.Domain.Models;
using Synemex.UserGetService.Client.Models;
using Microsoft.Extensions.Logging;
using Synemex.Forms.Configuration;

namespace Synemex.Forms.Epad.Models
{
    public class EpadTemplate : EpadBase
    {
        public string Colour { get; set; }

        public List<Part> Parts { get; set; }

        public string OrganisationLogo { get; set; }

        public string OrganisationName { get; set; }

        public string OrganisationId { get; set; }

        public string ShortCode { get; set; }

        public Dictionary<string, string> PartsName { get; set; }

        public Dictionary<string, string> PartsDescription { get; set; }

        public Dictionary<string, string> MessageDisclaimer { get; set; }

        public int NextLimit { get; set; }

        public bool NextRandomise { get; set; }

        public int ForgetLimit { get; set; }

        public bool ForgetRandomise { get; set; }

        public double TargetHours { get; set; }

        public int LoginTimeOut { get; set; }

        public bool ExcludeTimesheets { get; set; }

        public bool ExcludeMessages { get; set; }

        public bool ExcludeResponseComments { get; set; }

        public bool EnableAccessRestrictions { get; set; }

        public List<string> Widgets { get; set; }

        public DashboardType DashboardType { get; set; }

        public string TenantId { get; set; }
    }

    public class ExportedEpadTemplate : EpadTemplate
    {
        /// <summary>
        /// The new modifier hides the inherited Parts rather than overriding it. Code holding the
        /// object as EpadTemplate sees the base list, and code holding it as ExportedEpadTemplate
        /// sees this one; the two are separate properties.
        /// </summary>
        public new List<ExportedPart> Parts { get; set; }

        public string SourceResourceUrl { get; set; }
        public List<SimpleRole> Roles { get; set; }
    }

    public class ImportSettings
    {
        public ExportedEpadTemplate Epad { get; set; }
        public string ExistingId { get; set; }
        public string SystemUrl { get; set; }
        public string FormUserId { get; set; }
        public bool ImportForms { get; set; }
        public bool OverwriteForms { get; set; }
        public string TargetResourceUrl { get; set; }
        public Synemex.Security.Core.Permissions Permissions { get; set; }
    }
}
