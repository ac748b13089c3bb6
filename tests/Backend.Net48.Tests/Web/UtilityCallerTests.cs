using System;
using System.IO;
using System.Web;
using SYNEMEX.Web.Services;
using Xunit;

namespace Backend.Net48.Tests.Web
{
    public class UtilityCallerTests
    {
        [Theory]
        [InlineData("userId=3f2504e0-4f89-11d3-9a0c-0305e82c3301", "3f2504e0-4f89-11d3-9a0c-0305e82c3301")]
        [InlineData("userId={3F2504E0-4F89-11D3-9A0C-0305E82C3301}", "3f2504e0-4f89-11d3-9a0c-0305e82c3301")]
        [InlineData("userId=not-a-guid", "00000000-0000-0000-0000-000000000000")]
        [InlineData("", "00000000-0000-0000-0000-000000000000")]
        public void The_profile_image_user_id_is_read_from_the_query_string(string query, string expected)
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/ProfileImage.ashx", query), new HttpResponse(TextWriter.Null));
            try
            {
#pragma warning disable 618
                Assert.Equal(new Guid(expected), SYNEMEX.Web.Utility.GetRequestGuid("userId"));
#pragma warning restore 618
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void An_exception_message_carries_the_exception_and_its_inner_exception()
        {
            var error = new InvalidOperationException("outer failure", new ArgumentException("inner failure"));

            var message = new Message(error);

            Assert.Equal(MessageStatus.Exception, message.Status);
            var exception = message.Body.SelectSingleNode("/message/exception");
            Assert.Equal("System.InvalidOperationException", exception.Attributes["type"].Value);
            Assert.Equal("outer failure", exception.SelectSingleNode("message").InnerText);
            Assert.Equal("inner failure", exception.SelectSingleNode("innerException/exception/message").InnerText);
        }
    }
}
