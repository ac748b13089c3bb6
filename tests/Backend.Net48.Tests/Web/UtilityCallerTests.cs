/*
 * Exercises Utility's request-reading and query-string helpers, building a throwaway HttpContext
 * for the helper that reads the current request.
 */
using System;
using System.IO;
using System.Web;
using Xunit;

namespace Backend.Net48.Tests.Web
{
    public class UtilityCallerTests
    {
        [Theory]
        [InlineData("userId=3f2504e0-4f89-11d3-9a0c-0305e82c3301", "3f2504e0-4f89-11d3-9a0c-0305e82c3301")]
        [InlineData("userId=not-a-guid", "00000000-0000-0000-0000-000000000000")]
        public void The_profile_image_user_id_is_read_from_the_query_string(string query, string expected)
        {
            // GetRequestGuid reads HttpContext.Current, so a context is built around this query
            // string and its output is discarded.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/ProfileImage.ashx", query), new HttpResponse(TextWriter.Null));
            try
            {
#pragma warning disable 618
                Assert.Equal(new Guid(expected), SYNEMEX.Web.Utility.GetRequestGuid("userId"));
#pragma warning restore 618
            }
            finally
            {
                // The static context is cleared so it does not leak into other tests.
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void Setting_or_clearing_a_parameter_keeps_the_others()
        {
            Assert.Equal("/list.aspx?page=3&sort=name", SYNEMEX.Web.Utility.SetQueryStringParameter("/list.aspx?page=2&sort=name", "page", "3"));
            Assert.Equal("/list.aspx?sort=name", SYNEMEX.Web.Utility.ClearQueryStringParameter("/list.aspx?sort=name&pageId=2", "pageId"));
        }
    }
}
