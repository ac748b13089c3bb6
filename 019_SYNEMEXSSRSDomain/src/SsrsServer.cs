using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using SYNEMEX.Library.Domain;
using SYNEMEX.SSRS.Domain.DataContracts;
using SYNEMEX.SSRS.Domain.ReportingService2010;

namespace SYNEMEX.SSRS.Domain
{
    /// <summary>
    /// A Reporting Services server that stored reports run on: the address of its ReportServer
    /// (web service and URL access), the folder that holds the reports and the account to call it
    /// with. Parameters are read and written through the ReportingService2010 SOAP endpoint;
    /// reports are rendered through URL access.
    /// </summary>
    [Serializable]
    public class SsrsServer
    {
        /// <summary>
        /// A report parameter of this name is filled with the name of the current user.
        /// </summary>
        public const string UserNameParameter = "SYNEMEXUserName";

        /// <summary>
        /// A report parameter of this name is filled with the current date and time.
        /// </summary>
        public const string CurrentDateParameter = "SYNEMEXCurrentDate";

        /// <summary>
        /// The form of date and time values in parameter default values.
        /// </summary>
        public const string DateFormat = "M/dd/yyyy hh:mm:ss tt";

        [Key]
        public Guid? Id { get; set; }

        [MaxLength(50)]
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// The ReportServer address, for example http://host/ReportServer.
        /// </summary>
        [MaxLength(250)]
        [Required]
        public string Url { get; set; }

        /// <summary>
        /// The folder of the reports on the server, for example "/Reports"; empty for the root.
        /// </summary>
        [MaxLength(250)]
        public string Folder { get; set; }

        /// <summary>
        /// The account to call the server with; when empty the process's own credentials are used.
        /// </summary>
        [MaxLength(100)]
        public string UserName { get; set; }

        [MaxLength(100)]
        public string Password { get; set; }

        [MaxLength(100)]
        public string Domain { get; set; }

        public static SsrsServer GetById(Guid id)
        {
            return IoC.Resolve<ISsrsDao>().GetServerById(id);
        }

        /// <summary>
        /// Tells whether this system fills in the parameter of the given name, and with what value.
        /// </summary>
        public static bool AddDefaultSYNEMEXParameter(string name, out string value)
        {
            switch (name)
            {
                case UserNameParameter:
                    value = Thread.CurrentPrincipal?.Identity?.Name ?? string.Empty;
                    return true;
                case CurrentDateParameter:
                    value = DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture);
                    return true;
                default:
                    value = null;
                    return false;
            }
        }

        /// <summary>
        /// The path of the report on the server: the server's folder and the report's name.
        /// </summary>
        public string GetItemPath(SsrsReport report)
        {
            return (Folder ?? string.Empty).TrimEnd('/') + "/" + report.ReportType;
        }

        /// <summary>
        /// The parameters the server prompts for when the report runs, with their default values.
        /// </summary>
        public List<SSRSParameter> GetParameters(SsrsReport report)
        {
            using (ReportingService2010SoapClient client = CreateClient())
            {
                ItemParameter[] parameters;
                client.GetItemParameters(null, GetItemPath(report), null, true, null, null, out parameters);
                return SSRSParameter.ItemParameterArrayToSSRSParameters(parameters ?? new ItemParameter[0]);
            }
        }

        /// <summary>
        /// Stores the report's parameters (their settings and default values) on the server.
        /// </summary>
        public void UpdateParameters(SsrsReport report)
        {
            ItemParameter[] parameters = report.Parameters.Select(p => new ItemParameter
            {
                Name = p.Name,
                ParameterTypeName = p.Type,
                Nullable = p.AllowNull,
                AllowBlank = p.AllowBlank,
                MultiValue = p.MultiValue,
                Prompt = p.Prompt,
                PromptUser = true,
                DefaultValues = p.DefaultValues
            }).ToArray();
            using (ReportingService2010SoapClient client = CreateClient())
            {
                client.SetItemParameters(null, GetItemPath(report), parameters);
            }
        }

        /// <summary>
        /// Renders the report in the given format with the given parameter values (the others take
        /// their defaults) and returns the rendered file.
        /// </summary>
        public byte[] ExecuteReport(SsrsReport report, SsrsReport.ReportRenderType renderType, Dictionary<string, string> parameters)
        {
            using (WebClient web = CreateWebClient())
            {
                return web.DownloadData(GetRenderUrl(report, renderType, parameters));
            }
        }

        public async System.Threading.Tasks.Task<byte[]> ExecuteReportAsync(SsrsReport report, SsrsReport.ReportRenderType renderType, Dictionary<string, string> parameters)
        {
            using (WebClient web = CreateWebClient())
            {
                return await web.DownloadDataTaskAsync(GetRenderUrl(report, renderType, parameters));
            }
        }

        /// <summary>
        /// The URL access address that renders the report: ReportServer?/path&amp;rs:Command=Render,
        /// the format (none for NULL, which leaves the server's default) and the parameter values.
        /// </summary>
        public Uri GetRenderUrl(SsrsReport report, SsrsReport.ReportRenderType renderType, Dictionary<string, string> parameters)
        {
            string url = Url.TrimEnd('/') + "?" + Uri.EscapeDataString(GetItemPath(report)) + "&rs:Command=Render";
            if (renderType != SsrsReport.ReportRenderType.NULL)
            {
                url += "&rs:Format=" + RenderFormat(renderType);
            }
            foreach (KeyValuePair<string, string> parameter in parameters ?? new Dictionary<string, string>())
            {
                url += "&" + Uri.EscapeDataString(parameter.Key) + "=" + Uri.EscapeDataString(parameter.Value ?? string.Empty);
            }
            return new Uri(url);
        }

        /// <summary>
        /// The server's name of the rendering extension for a render type.
        /// </summary>
        private static string RenderFormat(SsrsReport.ReportRenderType renderType)
        {
            switch (renderType)
            {
                case SsrsReport.ReportRenderType.HTML40:
                    return "HTML4.0";
                case SsrsReport.ReportRenderType.HTML32:
                    return "HTML3.2";
                default:
                    return renderType.ToString();
            }
        }

        private ReportingService2010SoapClient CreateClient()
        {
            bool secure = Url.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            binding.Security.Mode = secure ? BasicHttpSecurityMode.Transport
                : string.IsNullOrEmpty(UserName) ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.TransportCredentialOnly;
            if (!string.IsNullOrEmpty(UserName))
            {
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Ntlm;
            }
            ReportingService2010SoapClient client = new ReportingService2010SoapClient(binding, new EndpointAddress(Url.TrimEnd('/') + "/ReportService2010.asmx"));
            if (!string.IsNullOrEmpty(UserName))
            {
                client.ClientCredentials.Windows.ClientCredential = new NetworkCredential(UserName, Password, Domain);
            }
            return client;
        }

        private WebClient CreateWebClient()
        {
            WebClient web = new WebClient();
            if (string.IsNullOrEmpty(UserName))
            {
                web.UseDefaultCredentials = true;
            }
            else
            {
                web.Credentials = new NetworkCredential(UserName, Password, Domain);
            }
            return web;
        }
    }
}
