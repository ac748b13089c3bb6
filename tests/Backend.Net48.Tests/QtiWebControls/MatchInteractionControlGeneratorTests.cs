/*
 * Renders a match interaction whose sources A and B each allow one match (matchMax 1) and whose
 * targets X and Y have matchMax 0, then inspects the radio buttons the generator produces. Each
 * source must get its own radio group holding one button per target, so that only one target can
 * be chosen for each source. The renderer comes from SubmitTests.SingleItemRenderer in Extend
 * mode.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using Xunit;

namespace Backend.Net48.Tests.QtiWebControls
{
    public class MatchInteractionControlGeneratorTests
    {
        [Fact]
        public void EachSourceAllowingOneMatchHasItsOwnRadioGroup()
        {
            var renderer = SubmitTests.SingleItemRenderer(RenderingMode.Extend,
                "<matchInteraction responseIdentifier=\"R\" shuffle=\"false\" maxAssociations=\"2\">" +
                "<simpleMatchSet><simpleAssociableChoice identifier=\"A\" matchMax=\"1\">a</simpleAssociableChoice>" +
                "<simpleAssociableChoice identifier=\"B\" matchMax=\"1\">b</simpleAssociableChoice></simpleMatchSet>" +
                "<simpleMatchSet><simpleAssociableChoice identifier=\"X\" matchMax=\"0\">x</simpleAssociableChoice>" +
                "<simpleAssociableChoice identifier=\"Y\" matchMax=\"0\">y</simpleAssociableChoice></simpleMatchSet></matchInteraction>");
            var match = ((AssessmentItem)renderer.Assessment).ItemBody.Children.OfType<MatchInteraction>().Single();
            var parent = new Panel();

            new MatchInteractionBuilder(null, match, renderer).ControlGenerator.AddControlsToParent(parent);

            // Radios walks the control tree depth-first, collecting child buttons before the
            // control itself, and returns every RadioButton it finds.
            IEnumerable<RadioButton> Radios(Control c) => c.Controls.Cast<Control>().SelectMany(Radios).Concat(c is RadioButton r ? new[] { r } : new RadioButton[0]);
            // Grouping by GroupName and joining each group's value attributes with spaces must
            // give exactly two groups, one per source, each listing that source's buttons in
            // order.
            Assert.Equal(new[] { "A X A Y", "B X B Y" }, Radios(parent).GroupBy(r => r.GroupName).Select(g => string.Join(" ", g.Select(r => r.InputAttributes["value"]))).ToArray());
        }
    }
}
