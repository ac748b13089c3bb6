/*
 * Checks how the URL handling engine picks a rewritten path for a request from an ordered list of
 * pattern and replacement rules. GetModifiedPath creates the engine through reflection without
 * running its constructor. It then places the rules and an application carrying a request built
 * from the given URL and query into the engine's private fields, and invokes the engine's private
 * GetModifiedPath.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web;
using Xunit;

namespace Backend.Net48.Tests.Web
{
    /// <summary>
    /// The rule matching of the Rewrite/Redirect modules' engine. Its rules come from
    /// tbl_URLHandling, which needs SQL Server, so the engine is made without its constructor and
    /// given the rules a table would hold.
    /// </summary>
    public class UrlHandlingTests
    {
        private static string GetModifiedPath(string url, string query, params string[] patternAndReplacement)
        {
            var engineType = typeof(SYNEMEX.Web.SiteMapProvider).Assembly.GetType("SYNEMEX.Web.UrlHandling.Engine", true);
            // GetUninitializedObject creates the engine with every field at its default and no
            // constructor run, so the rules and the application are set below by hand.
            var engine = FormatterServices.GetUninitializedObject(engineType);

            var rules = new NameValueCollection();
            // Arguments are read in pairs, pattern then replacement, and added in order, so the
            // earlier rule comes first.
            for (int i = 0; i < patternAndReplacement.Length; i += 2)
            {
                rules.Add(patternAndReplacement[i], patternAndReplacement[i + 1]);
            }
            var application = new HttpApplication();
            var context = new HttpContext(new HttpRequest("", url, query), new HttpResponse(TextWriter.Null));
            // HttpApplication keeps its context in a private field, so the first private field of
            // type HttpContext is set to the built context.
            typeof(HttpApplication).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .First(f => f.FieldType == typeof(HttpContext)).SetValue(application, context);

            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            engineType.GetField("_rules", flags).SetValue(engine, rules);
            engineType.GetField("_application", flags).SetValue(engine, application);
            // Returns null when no rule matches, as the other.aspx case expects.
            return (string)engineType.GetMethod("GetModifiedPath", flags).Invoke(engine, null);
        }

        /// <summary>
        /// The query is joined to the path with a question mark before matching, which is why the
        /// second rule's pattern escapes it.
        /// </summary>
        [Theory]
        [InlineData("http://127.0.0.1/old/page.aspx", "", "/new/page.aspx")]
        [InlineData("http://127.0.0.1/OLD/Page.aspx", "", "/new/Page.aspx")]                 // case-insensitive
        [InlineData("http://127.0.0.1/item.aspx", "id=5", "/items/5")]                       // query string is matched too
        [InlineData("http://127.0.0.1/other.aspx", "", null)]                                 // no rule: unchanged
        public void The_first_matching_rule_gives_the_new_path(string url, string query, string expected)
        {
            // The third rule would also match the first three cases. Getting the earlier rules'
            // results shows that matching stops at the first rule that fits.
            var result = GetModifiedPath(url, query,
                "^/old/(.*)$", "/new/$1",
                @"^/item\.aspx\?id=(\d+)$", "/items/$1",
                "^/(old|item)", "/never-reached");

            Assert.Equal(expected, result);
        }
    }
}
