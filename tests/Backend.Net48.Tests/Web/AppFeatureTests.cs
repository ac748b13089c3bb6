/*
 * Checks that GetAppFeatures reads feature names in document order from an XML file whose feature
 * elements have explicit closing tags rather than self-closing ones.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Backend.Net48.Tests.Web
{
    public class AppFeatureTests
    {
        [Fact]
        public void Features_with_closing_tags_are_read()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "<features><feature name=\"Branding\"></feature><feature name=\"Invoices\"></feature></features>");

                var features = SYNEMEX.Web.AppFeature.GetAppFeatures(path);

                Assert.Equal(new[] { "Branding", "Invoices" }, features.Select(f => f.Name).ToArray());
            }
            finally
            {
                // The temporary file is removed even when the read or the assertion throws.
                File.Delete(path);
            }
        }
    }
}
