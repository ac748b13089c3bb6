// Stand-in for a Reporting Services report server (its ReportServer virtual directory): the
// ReportingService2010 SOAP endpoint, for the calls 019_SYNEMEXSSRSDomain makes (CreateCatalogItem,
// GetItemParameters, SetItemParameters; any other operation answers a SOAP fault), and URL access
// rendering (GET /ReportServer?/path&rs:Format=...). Reports are kept in memory as uploaded; their
// parameters are read from the report definition's ReportParameters. Rendering lays out the
// report's name and its parameter values (PDF, CSV); it runs no data sets.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Xml.Linq;

namespace StandInServices
{
    public static partial class StandIns
    {
        private static readonly XNamespace SoapEnvelope = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace ReportServer = "http://schemas.microsoft.com/sqlserver/reporting/2010/03/01/ReportServer";
        private static readonly ConcurrentDictionary<string, List<SsrsParameter>> SsrsReports = new(StringComparer.OrdinalIgnoreCase);

        private class SsrsParameter
        {
            public string Name = "", Type = "String", Prompt = "";
            public bool Nullable, AllowBlank, MultiValue, PromptUser;
            public List<string> DefaultValues = new();
        }

        static partial void MapSsrs(WebApplication app)
        {
            app.MapPost("/ReportServer/ReportService2010.asmx", async (HttpRequest request) =>
            {
                XElement call = (await XDocument.LoadAsync(request.Body, LoadOptions.None, CancellationToken.None)).Root!.Element(SoapEnvelope + "Body")!.Elements().First();
                string Value(string name) => (string?)call.Element(ReportServer + name) ?? "";
                switch (call.Name.LocalName)
                {
                    case "CreateCatalogItem":
                        // Only reports are stored here, while a real report server's
                        // CreateCatalogItem also creates other item types, such as data sources,
                        // data sets and resources.
                        if (Value("ItemType") != "Report")
                        {
                            return SoapFault("The stand-in stores reports only.");
                        }
                        string path = (Value("Parent").TrimEnd('/') + "/" + Value("Name"));
                        if (!bool.Parse(Value("Overwrite")) && SsrsReports.ContainsKey(path))
                        {
                            return SoapFault("The item '" + path + "' already exists.");
                        }
                        // The definition is only parsed for its parameters, not checked or
                        // compiled as a real report server does. The reply carries no Warnings,
                        // where a real server lists compile warnings.
                        SsrsReports[path] = ReadReportParameters(XDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Value("Definition"))).TrimStart('\uFEFF')));
                        return SoapReply(new XElement(ReportServer + "CreateCatalogItemResponse",
                            new XElement(ReportServer + "ItemInfo", new XElement(ReportServer + "Name", Value("Name")), new XElement(ReportServer + "Path", path), new XElement(ReportServer + "TypeName", "Report"))));
                    // The call's ForRendering, HistoryID, Values and Credentials arguments are
                    // ignored. Each parameter comes back without the ValidValues, State or
                    // Dependencies elements that a real server can return.
                    case "GetItemParameters":
                        if (!SsrsReports.TryGetValue(Value("ItemPath"), out var parameters))
                        {
                            return SoapFault("The item '" + Value("ItemPath") + "' cannot be found.");
                        }
                        return SoapReply(new XElement(ReportServer + "GetItemParametersResponse", new XElement(ReportServer + "Parameters",
                            parameters.Select(p => new XElement(ReportServer + "ItemParameter",
                                new XElement(ReportServer + "Name", p.Name),
                                new XElement(ReportServer + "ParameterTypeName", p.Type),
                                new XElement(ReportServer + "Nullable", p.Nullable ? "true" : "false"),
                                new XElement(ReportServer + "AllowBlank", p.AllowBlank ? "true" : "false"),
                                new XElement(ReportServer + "MultiValue", p.MultiValue ? "true" : "false"),
                                new XElement(ReportServer + "Prompt", p.Prompt),
                                new XElement(ReportServer + "PromptUser", p.PromptUser ? "true" : "false"),
                                new XElement(ReportServer + "DefaultValues", p.DefaultValues.Select(v => new XElement(ReportServer + "Value", v))))))));
                    case "SetItemParameters":
                        if (!SsrsReports.TryGetValue(Value("ItemPath"), out var stored))
                        {
                            return SoapFault("The item '" + Value("ItemPath") + "' cannot be found.");
                        }
                        foreach (XElement given in call.Element(ReportServer + "Parameters")?.Elements(ReportServer + "ItemParameter") ?? Enumerable.Empty<XElement>())
                        {
                            SsrsParameter? parameter = stored.FirstOrDefault(p => p.Name == (string?)given.Element(ReportServer + "Name"));
                            if (parameter == null)
                            {
                                return SoapFault("The report parameter '" + (string?)given.Element(ReportServer + "Name") + "' does not exist.");
                            }
                            // Only Prompt and DefaultValues are taken from each given parameter. A
                            // real server also applies other settings, such as PromptUser, which
                            // this stub ignores.
                            parameter.Prompt = (string?)given.Element(ReportServer + "Prompt") ?? parameter.Prompt;
                            parameter.DefaultValues = given.Element(ReportServer + "DefaultValues")?.Elements(ReportServer + "Value").Select(v => v.Value).ToList() ?? parameter.DefaultValues;
                        }
                        return SoapReply(new XElement(ReportServer + "SetItemParametersResponse"));
                    default:
                        return SoapFault("The stand-in does not answer " + call.Name.LocalName + ".");
                }
            });

            app.MapGet("/ReportServer", (HttpRequest request) =>
            {
                string[] parts = (request.QueryString.Value ?? "?").Substring(1).Split('&');
                string path = Uri.UnescapeDataString(parts[0]);
                if (!SsrsReports.TryGetValue(path, out var parameters))
                {
                    return Results.Text("The item '" + path + "' cannot be found. (rsItemNotFound)", statusCode: 404);
                }
                // With no rs:Format, a real report server renders HTML. Here the default HTML4.0
                // reaches the error branch of the switch below, so only requests that name CSV or
                // PDF render.
                string format = "HTML4.0";
                var values = parameters.ToDictionary(p => p.Name, p => p.DefaultValues.ToList());
                var given = new HashSet<string>();
                foreach (string part in parts.Skip(1).Where(p => p.Length > 0))
                {
                    int equals = part.IndexOf('=');
                    string name = Uri.UnescapeDataString(equals < 0 ? part : part.Substring(0, equals));
                    string value = equals < 0 ? "" : Uri.UnescapeDataString(part.Substring(equals + 1).Replace('+', ' '));
                    // Every other rs: and rc: setting, such as rs:Command or rc:Toolbar, is
                    // skipped here, where a real server acts on it.
                    if (name.Equals("rs:Format", StringComparison.OrdinalIgnoreCase)) format = value;
                    else if (name.StartsWith("rs:", StringComparison.OrdinalIgnoreCase) || name.StartsWith("rc:", StringComparison.OrdinalIgnoreCase)) continue;
                    else if (!values.ContainsKey(name)) return Results.Text("The report parameter '" + name + "' is not defined. (rsUnknownReportParameter)", statusCode: 400);
                    else
                    {
                        if (given.Add(name)) values[name].Clear();
                        values[name].Add(value);
                    }
                }
                // Only a missing value of a non-nullable parameter is rejected. Unlike a real
                // server, values are never checked against the parameter's data type or its
                // AllowBlank setting.
                SsrsParameter? missing = parameters.FirstOrDefault(p => values[p.Name].Count == 0 && !p.Nullable);
                if (missing != null)
                {
                    return Results.Text("The '" + missing.Name + "' parameter is missing a value. (rsReportParameterValueNotSet)", statusCode: 400);
                }
                var lines = parameters.Select(p => (p.Name, Value: string.Join(", ", values[p.Name]))).ToList();
                switch (format.ToUpperInvariant())
                {
                    case "CSV":
                        return Results.Text("Parameter,Value\r\n" + string.Concat(lines.Select(l => Csv(l.Name) + "," + Csv(l.Value) + "\r\n")), "text/csv");
                    case "PDF":
                        return Results.Bytes(Pdf(new[] { path }.Concat(lines.Select(l => l.Name + ": " + l.Value))), "application/pdf");
                    default:
                        return Results.Text("The rendering extension '" + format + "' is not available here. (rsRenderingExtensionNotFound)", statusCode: 400);
                }
            });
        }

        /// <summary>
        /// The parameters declared in a report definition (RDL, any schema version).
        /// </summary>
        private static List<SsrsParameter> ReadReportParameters(XDocument definition)
        {
            string? Child(XElement e, string name) => e.Elements().FirstOrDefault(c => c.Name.LocalName == name)?.Value;
            return definition.Descendants().Where(e => e.Name.LocalName == "ReportParameter").Select(e =>
            {
                var parameter = new SsrsParameter
                {
                    Name = (string?)e.Attribute("Name") ?? "",
                    Type = Child(e, "DataType") ?? "String",
                    Nullable = Child(e, "Nullable") == "true",
                    AllowBlank = Child(e, "AllowBlank") == "true",
                    MultiValue = Child(e, "MultiValue") == "true",
                    PromptUser = Child(e, "Prompt") != null,
                    Prompt = Child(e, "Hidden") == "true" ? "" : Child(e, "Prompt") ?? ""
                };
                // Literal default values only; expressions (starting with "=") would need the
                // report's data, which the stand-in does not have. Dates are given in the server's
                // month/day/year form.
                parameter.DefaultValues = e.Elements().Where(c => c.Name.LocalName == "DefaultValue").Descendants()
                    .Where(v => v.Name.LocalName == "Value" && !v.Value.StartsWith("="))
                    .Select(v => parameter.Type == "DateTime"
                        ? DateTime.Parse(v.Value, CultureInfo.InvariantCulture).ToString("M/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture)
                        : v.Value).ToList();
                return parameter;
            }).ToList();
        }

        private static IResult SoapReply(XElement body)
        {
            return Results.Text(new XDocument(new XElement(SoapEnvelope + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapEnvelope),
                new XElement(SoapEnvelope + "Header", new XElement(ReportServer + "ServerInfoHeader", new XElement(ReportServer + "ReportServerEdition", "Stand-in"))),
                new XElement(SoapEnvelope + "Body", body))).ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
        }

        /// <summary>
        /// A real report server's faults also carry a detail element with an error code such as
        /// rsItemNotFound. These hold only faultcode and faultstring.
        /// </summary>
        private static IResult SoapFault(string message)
        {
            return Results.Text(new XDocument(new XElement(SoapEnvelope + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapEnvelope), new XElement(SoapEnvelope + "Body",
                new XElement(SoapEnvelope + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", message))))).ToString(), "text/xml; charset=utf-8", statusCode: 500);
        }

        private static string Csv(string value)
        {
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// A one-page PDF with one line of Helvetica text per given line.
        /// </summary>
        private static byte[] Pdf(IEnumerable<string> lines)
        {
            string Escape(string s) => new string(s.Select(c => c < 32 || c > 126 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            string content = "BT /F1 12 Tf 50 800 Td 14 TL " + string.Concat(lines.Select(l => "(" + Escape(l) + ") Tj T* ")) + "ET";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
