/*
 * Checks that an img element built by BodyElementBuilder without a content package (null first
 * argument and a fresh RenderAssessmentTest) is still rendered with its src unchanged.
 */
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using SYNEMEX.Qtiv2p1.WebControls;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.Xhtml;
using Xunit;

namespace Backend.Net48.Tests.QtiWebControls
{
    public class BodyElementControlGeneratorTests
    {
        [Fact]
        public void AnImageWithoutAContentPackageIsStillShown()
        {
            var image = new XmlDocument();
            image.LoadXml("<img src=\"map.png\" alt=\"Map\"/>");
            var parent = new Panel();

            // The controls go into a plain Panel, which is rendered to a string so its HTML can be
            // searched.
            new BodyElementBuilder(null, new XhtmlElement(image.DocumentElement), new RenderAssessmentTest(), null).ControlGenerator.AddControlsToParent(parent);

            var html = new StringWriter();
            parent.RenderControl(new HtmlTextWriter(html));
            Assert.Contains("src=\"map.png\"", html.ToString());
        }
    }
}
