// Stand-in for ReportParameter of the ReportViewer WebForms control library
// (Microsoft.Reporting.WebForms), which no package registry serves for this framework. Only what
// 019's SSRSParameter.ParameterListToReportParameterList uses: the constructors taking a name,
// one value or several values and the visibility, and the name, values and visibility they set.
using System.Collections.Specialized;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>
    /// A parameter value (or values) handed to a server report, and whether the viewer shows it.
    /// </summary>
    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value, bool visible)
            : this(name, new[] { value }, visible)
        {
        }

        public ReportParameter(string name, string[] values, bool visible)
        {
            Name = name;
            Values = new StringCollection();
            Values.AddRange(values);
            Visible = visible;
        }

        public string Name { get; set; }

        public StringCollection Values { get; private set; }

        public bool Visible { get; set; }
    }
}
