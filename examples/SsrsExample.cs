using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using SYNEMEX.Library.Domain;
using SYNEMEX.SSRS.Domain;
using SYNEMEX.SSRS.Domain.DataContracts;
using SYNEMEX.SSRS.DAO.MsSQL;
using SYNEMEX.SSRS.Domain.ReportingService2010;

namespace SYNEMEX.Examples
{
    /// <summary>
    /// Publishes a report definition to a report server through the ReportingService2010 SOAP
    /// client, then, as a stored SsrsReport on an SsrsServer, lists its parameters (with the values
    /// this system fills in), changes a default on the server and runs the report as CSV and PDF.
    /// Args: the .rdl file and the server's ReportServer address (the SSRS stand-in on 127.0.0.1).
    /// The SsrsReport and SsrsServer are made in memory; last the report is stored through ISsrsDao
    /// (SsrsDao, registered in IoC) on the SQL Server of App.config, which does not run here. The signed-in user
    /// a web request would carry is set as the thread's principal.
    /// </summary>
    public static class SsrsExample
    {
        public static int Run(string[] args)
        {
            string url = args[1];
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("example.user"), new string[0]);
            var server = new SsrsServer { Id = Guid.NewGuid(), Name = "Reports", Url = url, Folder = "/SYNEMEX" };
            string reportName = Path.GetFileNameWithoutExtension(args[0]);

            using (var client = new ReportingService2010SoapClient(new BasicHttpBinding(), new EndpointAddress(url.TrimEnd('/') + "/ReportService2010.asmx")))
            {
                CatalogItem item;
                Warning[] warnings;
                client.CreateCatalogItem(null, "Report", reportName, server.Folder, true, File.ReadAllBytes(args[0]), null, out item, out warnings);
            }
            Console.WriteLine("published " + server.GetItemPath(new SsrsReport { ReportType = reportName }));

            var report = new SsrsReport { Name = "Attendance", ReportType = reportName, SsrsServer = server };
            List<SSRSParameter> parameters = report.Parameters;
            foreach (SSRSParameter parameter in parameters)
            {
                Console.WriteLine("parameter {0} ({1}{2}{3}) = {4}", parameter.Name, parameter.Type, parameter.MultiValue ? ", multi-value" : "",
                    parameter.Visible ? ", prompt \"" + parameter.Prompt + "\"" : ", hidden", string.Join(" | ", parameter.DefaultValues ?? new string[0]));
            }

            parameters.First(p => p.Name == "Organisation").DefaultValues[0] = "South";
            report.UpdateParameters();
            Console.WriteLine("default of Organisation on the server now: " +
                new SsrsReport { ReportType = reportName, SsrsServer = server }.Parameters.First(p => p.Name == "Organisation").DefaultValues[0]);

            SSRSParameter.PopulateDefaultSYNEMEXValues(ref parameters);
            foreach (var reportParameter in SSRSParameter.ParameterListToReportParameterList(parameters))
            {
                Console.WriteLine("viewer parameter {0} = {1}", reportParameter.Name, string.Join(" | ", reportParameter.Values.Cast<string>()));
            }

            var values = SSRSParameter.ReturnOnlyPopulatedSYNEMEXControlledParameters(parameters).ToDictionary(p => p.Name, p => p.DefaultValues[0]);
            values["RowLimit"] = "10";
            byte[] csv = report.Execute(SsrsReport.ReportRenderType.CSV, values);
            Console.WriteLine("CSV (" + SsrsReport.RenderTypeToMimeType(SsrsReport.ReportRenderType.CSV) + "):");
            Console.Write(System.Text.Encoding.UTF8.GetString(csv));
            byte[] pdf = report.ExecuteAsync(SsrsReport.ReportRenderType.PDF, values).Result;
            string file = Path.Combine(Path.GetTempPath(), reportName + "." + SsrsReport.RenderTypeToFileExtension(SsrsReport.ReportRenderType.PDF));
            File.WriteAllBytes(file, pdf);
            Console.WriteLine("PDF: " + pdf.Length + " bytes, written to " + file);

            IoC.AddService<ISsrsDao, SsrsDao>("ssrsDao");
            try
            {
                report.Save();
                Console.WriteLine("stored report " + report.Id);
            }
            catch (Exception ex)
            {
                Console.WriteLine("the report could not be stored: " + ex.GetBaseException().Message);
            }
            return 0;
        }
    }
}
