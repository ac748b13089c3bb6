using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Backend.Net48.Tests.Qti;
using SYNEMEX.Qtiv2p1;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls;
using Xunit;

namespace Backend.Net48.Tests.QtiWebControls
{
    /// <summary>
    /// The renderer builds the controls of its test (a composite control builds them when first
    /// asked for), the candidate picks an answer and submits it: Extend records it, Preview records
    /// nothing.
    /// </summary>
    public class SubmitTests
    {
        [Theory]
        [InlineData(RenderingMode.Extend, new[] { "PARIS" })]
        [InlineData(RenderingMode.Preview, new string[0])]
        public void SubmitRecordsTheAnswerExceptInPreview(RenderingMode mode, string[] expected)
        {
            var renderer = new RenderAssessmentTest { RenderingMode = mode, ItemMode = AssessmentItemMode.Section };
            new Page().Controls.Add(renderer);
            renderer.ContentPackageStream = QtiTestData.PackageWith(QtiTestData.ChoiceItem());
            renderer.AssessmentResult = new AssessmentResult();
            Control Find(Control c) => c as RadioButtonList ?? c.Controls.Cast<Control>().Select(Find).FirstOrDefault(f => f != null);
            ((RadioButtonList)Find(renderer)).SelectedValue = "PARIS";

            renderer.SubmitButtonClicked(new Button(), EventArgs.Empty);

            Assert.Equal(expected, InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(renderer.AssessmentResult, "ITEM-CAPITAL", "RESPONSE").ToArray());
        }

        /// <summary>A renderer of the package's single item (qtiType=q), where the item has no item reference.</summary>
        internal static RenderAssessmentTest SingleItemRenderer(RenderingMode mode, string bodyXml)
        {
            var renderer = new RenderAssessmentTest { RenderingMode = mode, ResourcePreviewUrlFormat = "preview.aspx?qtiType=q" };
            new Page().Controls.Add(renderer);
            renderer.ContentPackageStream = QtiTestData.PackageWith(QtiTestData.ItemWithBody(bodyXml));
            renderer.AssessmentResult = new AssessmentResult();
            return renderer;
        }

        [Fact]
        public void SingleItemBuildsItsTextBox()
        {
            var renderer = SingleItemRenderer(RenderingMode.Extend, "<extendedTextInteraction responseIdentifier=\"R\"/>");

            Control Find(Control c) => c as TextBox ?? c.Controls.Cast<Control>().Select(Find).FirstOrDefault(f => f != null);
            Assert.NotNull(Find(renderer));
        }

        [Fact]
        public void SubmittingScoresOfASingleItemRaisesScoreSubmitted()
        {
            var renderer = SingleItemRenderer(RenderingMode.ResultEditScore, "<extendedTextInteraction responseIdentifier=\"R\"/>");
            var submitted = false;
            renderer.ScoreSubmitted += (sender, e) => submitted = true;
            Assert.NotEmpty(renderer.Controls);

            renderer.SubmitScoreButtonClicked(new LinkButton { CommandArgument = "0" }, EventArgs.Empty);

            Assert.True(submitted);
        }
    }
}
