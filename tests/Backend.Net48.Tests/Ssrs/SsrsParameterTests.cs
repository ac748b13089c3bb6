/*
 * Tests how SSRSParameter converts parameters between the report server's form and the form sent
 * on to the viewer. DateTime defaults in month/day/year form with a 12-hour clock become ISO text
 * with milliseconds; other forms and dates SQL Server can't hold throw. Other types pass every
 * default. Only parameters the server prompts for are kept. The user-name and current-date
 * parameters are filled in from the current principal and the clock.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using SYNEMEX.SSRS.Domain;
using SYNEMEX.SSRS.Domain.ReportingService2010;
using Xunit;

namespace Backend.Net48.Tests.Ssrs
{
    public class SsrsParameterTests
    {
        /// <summary>
        /// Builds a visible parameter. A single null passed to the params array sets DefaultValues
        /// itself to null, not to an array holding null.
        /// </summary>
        private static SSRSParameter Parameter(string name, string type, params string[] defaults)
        {
            return new SSRSParameter { Name = name, Type = type, DefaultValues = defaults, Visible = true };
        }

        [Fact]
        public void DateDefaultsAreSentInTheServersForm()
        {
            // Two defaults are given but only one value is sent: "1/05/2026 09:30:00 PM" becomes
            // 2026-01-05T21:30:00.000, since 9 PM is hour 21 and the month comes first.
            var result = SSRSParameter.ParameterListToReportParameterList(new List<SSRSParameter> { Parameter("From", "DateTime", "1/05/2026 09:30:00 PM", "2/01/2026 01:00:00 AM") });

            Assert.Equal(new[] { "2026-01-05T21:30:00.000" }, result.Single().Values.Cast<string>());
        }

        [Fact]
        public void DateDefaultsWithoutLeadingZerosAreSent()
        {
            // Single-digit month, day and hour parse too.
            var result = SSRSParameter.ParameterListToReportParameterList(new List<SSRSParameter> { Parameter("From", "DateTime", "1/5/2026 9:30:00 PM") });

            Assert.Equal(new[] { "2026-01-05T21:30:00.000" }, result.Single().Values.Cast<string>());
        }

        [Fact]
        public void DateDefaultsInAnotherFormAreRefused()
        {
            // An ISO date default is not in the accepted month/day/year form, so conversion throws
            // FormatException.
            Assert.Throws<FormatException>(() => SSRSParameter.ParameterListToReportParameterList(new List<SSRSParameter> { Parameter("From", "DateTime", "2026-01-05") }));
        }

        [Fact]
        public void DatesOutsideTheSqlServerRangeAreRefused()
        {
            // 1700 lies before SqlDateTime's minimum of 1753-01-01, so conversion throws
            // SqlTypeException.
            Assert.Throws<SqlTypeException>(() => SSRSParameter.ParameterListToReportParameterList(new List<SSRSParameter> { Parameter("From", "DateTime", "1/01/1700 12:00:00 AM") }));
        }

        [Theory]
        [InlineData("Integer")]
        [InlineData(null)]
        public void OtherTypesPassEveryDefaultValue(string type)
        {
            var parameter = Parameter("Groups", type, "A", "B");
            // Visible is set false to check that the flag is copied through.
            parameter.Visible = false;

            // The second parameter has null defaults and is dropped, so Single finds only Groups.
            var result = SSRSParameter.ParameterListToReportParameterList(new List<SSRSParameter> { parameter, Parameter("None", "String", null) }).Single();

            Assert.Equal("Groups", result.Name);
            Assert.Equal(new[] { "A", "B" }, result.Values.Cast<string>());
            Assert.False(result.Visible);
        }

        [Fact]
        public void OnlyPromptedServerParametersAreKept()
        {
            var defaults = new[] { "North" };
            var items = new[]
            {
                new ItemParameter { Name = "Organisation", ParameterTypeName = "String", Prompt = "Organisation", PromptUser = true, MultiValue = true, AllowBlank = true, Nullable = true, DefaultValues = defaults },
                new ItemParameter { Name = "User", ParameterTypeName = "String", Prompt = "", PromptUser = true },
                new ItemParameter { Name = "Internal", ParameterTypeName = "Integer", Prompt = "Internal", PromptUser = false }
            };

            // Internal has PromptUser false and is dropped; the other two are kept in order.
            var parameters = SSRSParameter.ItemParameterArrayToSSRSParameters(items);

            Assert.Equal(new[] { "Organisation", "User" }, parameters.Select(p => p.Name));
            var organisation = parameters[0];
            // Nullable on the server side becomes AllowNull.
            Assert.True(organisation.Visible && organisation.MultiValue && organisation.AllowBlank && organisation.AllowNull);
            Assert.Equal("String", organisation.Type);
            // The defaults array is taken as-is, the same instance, not a copy.
            Assert.Same(defaults, organisation.DefaultValues);
            // User is prompted but has an empty Prompt, and comes back not visible.
            Assert.False(parameters[1].Visible);
        }

        [Fact]
        public void ServerControlledParametersAreFilledIn()
        {
            IPrincipal principal = Thread.CurrentPrincipal;
            // The current principal is swapped for "jane" and put back in finally, so other tests
            // on this thread keep theirs.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("jane"), new string[0]);
            try
            {
                var parameters = new List<SSRSParameter>
                {
                    Parameter(SsrsServer.UserNameParameter, "String", "nobody"),
                    Parameter("Organisation", "String", "North"),
                    Parameter(SsrsServer.CurrentDateParameter, "DateTime", "1/01/2000 12:00:00 AM")
                };

                // Only the user-name and current-date parameters count as controlled. Organisation
                // is not among them, even though it has a value.
                var controlled = SSRSParameter.ReturnOnlyPopulatedSYNEMEXControlledParameters(parameters);
                // The user-name default "nobody" is replaced by the principal's name, and
                // Organisation keeps North.
                SSRSParameter.PopulateDefaultSYNEMEXValues(ref parameters);

                Assert.Equal(new[] { SsrsServer.UserNameParameter, SsrsServer.CurrentDateParameter }, controlled.Select(p => p.Name));
                Assert.Equal("jane", parameters[0].DefaultValues[0]);
                Assert.Equal("North", parameters[1].DefaultValues[0]);
                // The date this system fills in is in the form the viewer parameters are made from.
                string sent = SSRSParameter.ParameterListToReportParameterList(parameters)[2].Values[0];
                // The date filled in must parse and lie within a minute of now.
                Assert.InRange(DateTime.Parse(sent), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            }
            finally
            {
                Thread.CurrentPrincipal = principal;
            }
        }
    }
}
