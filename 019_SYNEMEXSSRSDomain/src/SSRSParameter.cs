using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using Microsoft.Reporting.WebForms;
using SYNEMEX.SSRS.Domain.ReportExecutionService2005;
using SYNEMEX.SSRS.Domain.ReportingService2010;

namespace SYNEMEX.SSRS.Domain
{
    /// <summary>
    /// A report parameter as this system keeps it. Instances come from the server's parameter list
    /// and are turned back into ReportViewer parameters when a report runs.
    /// </summary>
    public class SSRSParameter
    {
        public string Name { get; set; }

        public string Prompt { get; set; }

        public bool MultiValue { get; set; }

        public bool AllowBlank { get; set; }

        public bool AllowNull { get; set; }

        public string Type { get; set; }

        public string[] DefaultValues { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Loops through the given Parameters, if the ssrs server should control the parameter will make sure that that parameters value is set correctly.
        /// </summary>
        /// <param name="parameters"></param>
        public static void PopulateDefaultSYNEMEXValues(ref List<SSRSParameter> parameters)
        {
            // Changes the items in place. Only the first default value of each parameter that
            // SsrsServer claims is overwritten, so such a parameter must already have at least one
            // default value. Other parameters are left untouched.
            foreach (SSRSParameter parameter in parameters)
            {
                if (SsrsServer.AddDefaultSYNEMEXParameter(parameter.Name, out string defaultValue))
                {
                    parameter.DefaultValues[0] = defaultValue;
                }
            }
        }

        /// <summary>
        /// Returns only the parameters that SsrsServer fills in. The objects in the returned list
        /// are the same instances as in the input, and their first default value has been
        /// overwritten.
        /// </summary>
        public static List<SSRSParameter> ReturnOnlyPopulatedSYNEMEXControlledParameters(List<SSRSParameter> parameters)
        {
            List<SSRSParameter> synemexControlledParameters = new List<SSRSParameter>();
            foreach (SSRSParameter parameter in parameters)
            {
                if (SsrsServer.AddDefaultSYNEMEXParameter(parameter.Name, out string defaultValue))
                {
                    parameter.DefaultValues[0] = defaultValue;
                    synemexControlledParameters.Add(parameter);
                }
            }
            return synemexControlledParameters;
        }

        /// <summary>
        /// Converts a list of our parameters to a SSRS Server parameter.
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static List<ReportParameter> ParameterListToReportParameterList(List<SSRSParameter> parameters)
        {
            List<ReportParameter> reportParameters = new List<ReportParameter>();
            foreach (SSRSParameter parameter in parameters)
            {
                ParameterTypeEnum type;

                // A null or unrecognised type name is treated as String.
                if (!Enum.TryParse(parameter.Type, out type))
                {
                    type = ParameterTypeEnum.String;
                }
                ReportParameter reportParameter;

                if (parameter.DefaultValues != null)
                {
                    if (type == ParameterTypeEnum.DateTime)
                    {
                        // Only the first default value is used. It must match the exact pattern:
                        // month, day and hour with or without a leading zero, 12-hour clock with AM/PM.
                        // Any other form throws FormatException. The SqlDateTime cast throws for
                        // dates outside the SQL Server datetime range. The input has whole seconds
                        // only, so the millisecond part of the output is always ".000".
                        SqlDateTime paramatervalue = (SqlDateTime)DateTime.ParseExact(parameter.DefaultValues[0], "M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
                        reportParameter = new ReportParameter(parameter.Name, paramatervalue.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff"), parameter.Visible);
                    }
                    else
                    {
                        // Every default value is passed through, which keeps all the selections of
                        // a multi-value parameter.
                        reportParameter = new ReportParameter(parameter.Name, parameter.DefaultValues.ToArray(), parameter.Visible);
                    }
                }
                else
                {
                    // Parameters with no default values produce no ReportParameter and are left
                    // out of the result.
                    reportParameter = null;
                }
                if (reportParameter != null)
                {
                    reportParameters.Add(reportParameter);
                }
            }
            return reportParameters;
        }

        /// <summary>
        /// Takes in an ItemParameter array returned from GetParameters of SSRS and returns a SSRSParameter list.
        /// </summary>
        /// <param name="itemParameters"></param>
        /// <returns></returns>
        public static List<SSRSParameter> ItemParameterArrayToSSRSParameters(ItemParameter[] itemParameters)
        {
            List<SSRSParameter> ssrsParameters = new List<SSRSParameter>();
            // Only parameters the server would prompt for are kept. Visible is true only when the
            // prompt text is non-empty. The DefaultValues array is shared by reference with the
            // ItemParameter, so later writes to it affect both.
            ssrsParameters.AddRange(
                           itemParameters.Where(itemParameter => itemParameter.PromptUser)
                              .Select(
                                   itemParameter =>
                                       new SSRSParameter
                                       {
                                           AllowBlank = itemParameter.AllowBlank,
                                           AllowNull = itemParameter.Nullable,
                                           MultiValue = itemParameter.MultiValue,
                                           Name = itemParameter.Name,
                                           Prompt = itemParameter.Prompt,
                                           Type = itemParameter.ParameterTypeName,
                                           DefaultValues = itemParameter.DefaultValues,
                                           Visible = !string.IsNullOrEmpty(itemParameter.Prompt)
                                       }));
            return ssrsParameters;
        }
    }
}
