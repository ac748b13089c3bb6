/*
 * Checks which site map nodes a user may see, given whether security trimming is on, the user's
 * roles and the node's roles. CreateProvider initializes the provider with a site map file path
 * and the trimming flag. CreateContext builds a request context whose principal carries the given
 * roles, and the test asks the provider about one node.
 */
using System.Collections.Specialized;
using System.IO;
using System.Security.Principal;
using System.Web;
using Xunit;

namespace Backend.Net48.Tests.Web
{
    public class SiteMapProviderTests
    {
        private static SYNEMEX.Web.SiteMapProvider CreateProvider(bool securityTrimming)
        {
            var provider = new SYNEMEX.Web.SiteMapProvider();
            provider.Initialize("test", new NameValueCollection
            {
                { "siteMapFile", "~/Web.sitemap" },
                { "securityTrimmingEnabled", securityTrimming ? "true" : "false" }
            });
            return provider;
        }

        private static HttpContext CreateContext(string userName, params string[] roles)
        {
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/Default.aspx", ""), new HttpResponse(TextWriter.Null));
            // A null user name becomes an empty identity name, which GenericIdentity reports as
            // not authenticated.
            var identity = userName == null ? new GenericIdentity("") : new GenericIdentity(userName);
            context.User = new GenericPrincipal(identity, roles);
            return context;
        }

        /// <summary>
        /// With trimming on, a node is shown to a user who holds one of its roles, to anyone when
        /// it lists "*", and to everyone when it lists no roles. With trimming off, every node
        /// shows.
        /// </summary>
        [Theory]
        [InlineData(true, null, new string[0], new[] { "*" }, true)]                            // "*" opens to anonymous users
        [InlineData(true, null, new string[0], new[] { "Administrators" }, false)]              // anonymous user hidden
        [InlineData(true, "ann", new[] { "Administrators" }, new[] { "Teachers", "Administrators" }, true)]
        [InlineData(true, "ann", new[] { "Teachers" }, new string[0], true)]                    // no roles: open
        [InlineData(false, null, new string[0], new[] { "Administrators" }, true)]              // trimming off
        public void Nodes_are_shown_by_role(bool trimming, string user, string[] userRoles, string[] nodeRoles, bool expected)
        {
            var provider = CreateProvider(trimming);
            // The node's roles come from the test case, and its other attributes are left empty or
            // null.
            var node = new SiteMapNode(provider, "admin", "~/Admin/Users.aspx", "Users", "", nodeRoles, null, null, null);

            Assert.Equal(expected, provider.IsAccessibleToUser(CreateContext(user, userRoles), node));
        }
    }
}
