/*
 * Checks that FileDownloadHandler refuses a path naming a URL on another host: it throws an
 * HttpException with code 404 and sets no redirect location.
 */
using System.IO;
using System.Web;
using SYNEMEX.Qtiv2p1.WebControls;
using Xunit;

namespace Backend.Net48.Tests.QtiWebControls
{
    public class FileDownloadHandlerTests
    {
        [Fact]
        public void AnAddressOnAnotherHostIsNotRedirectedTo()
        {
            var response = new HttpResponse(TextWriter.Null);
            // The path is URL-encoded so that the whole https address arrives as one query value.
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/download.ashx", "path=" + HttpUtility.UrlEncode("https://elsewhere.example/file.pdf")), response);

            Assert.Equal(404, Assert.Throws<HttpException>(() => new FileDownloadHandler().ProcessRequest(context)).GetHttpCode());
            Assert.Null(response.RedirectLocation);
        }
    }
}
