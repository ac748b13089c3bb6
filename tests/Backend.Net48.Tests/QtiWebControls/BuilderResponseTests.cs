/*
 * Checks that each interaction builder turns what a candidate set in its web controls into
 * candidate response values. Render loads a package holding one item into the shared
 * RenderAssessmentTest, wraps the item in an AssessmentItemBuilder, lets the passed factory make
 * the interaction builder, and has that builder's control generator add its controls under a
 * container. Each test then sets the controls directly, as a candidate would. Collect runs the
 * builder's response step and reads the values back from the renderer's AssessmentResult through
 * InteractionResultFinder. Render leaves the item it loaded in _item, which Collect reads, so a
 * test that renders two items must restore the item it collects for.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using Backend.Net48.Tests.Qti;
using SYNEMEX.Qtiv2p1;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using Xunit;

namespace Backend.Net48.Tests.QtiWebControls
{
    /// <summary>
    /// Each builder's generator makes the controls, the test answers in them as a candidate would,
    /// and the builder collects the answer into the renderer's result.
    /// </summary>
    public class BuilderResponseTests
    {
        /// <summary>
        /// Three simple choices A, B and C in document order. With shuffle off, the tests rely on
        /// list index 0 being A and index 2 being C.
        /// </summary>
        private const string Choices = "<simpleChoice identifier=\"A\">a</simpleChoice><simpleChoice identifier=\"B\">b</simpleChoice><simpleChoice identifier=\"C\">c</simpleChoice>";

        /// <summary>
        /// A Likert matrix built on a match interaction. The first match set holds the statements
        /// S1 and S2, and the second holds the scale points AGREE and DISAGREE. Each answer pairs
        /// one statement with one scale point, such as "S1 DISAGREE".
        /// </summary>
        private const string Likert = "<customInteraction responseIdentifier=\"R\" type=\"LikertRatingMatrix\"><matchInteraction responseIdentifier=\"R\" shuffle=\"false\" maxAssociations=\"2\">" +
                                      "<simpleMatchSet><simpleAssociableChoice identifier=\"S1\" matchMax=\"1\">one</simpleAssociableChoice><simpleAssociableChoice identifier=\"S2\" matchMax=\"1\">two</simpleAssociableChoice></simpleMatchSet>" +
                                      "<simpleMatchSet><simpleAssociableChoice identifier=\"AGREE\" matchMax=\"2\">agree</simpleAssociableChoice><simpleAssociableChoice identifier=\"DISAGREE\" matchMax=\"2\">disagree</simpleAssociableChoice></simpleMatchSet>" +
                                      "</matchInteraction></customInteraction>";

        /// <summary>
        /// One renderer per test instance, because xUnit creates a new instance for each test.
        /// Every Render call moves it onto a new Page.
        /// </summary>
        private readonly RenderAssessmentTest _renderer = new RenderAssessmentTest();
        /// <summary>
        /// The item of the latest Render call. Collect uses its identifier, so it must name the
        /// item whose builder is being collected.
        /// </summary>
        private AssessmentItem _item;

        /// <summary>
        /// Builds the controls of the single interaction of an item with the given body, rendered
        /// by a renderer on a page (outside a request) from a package holding the item.
        /// </summary>
        private Builder<T> Render<T>(string bodyXml, Func<BaseBuilder, T, Builder<T>> newBuilder, string itemIdentifier = "I1") where T : Interaction
        {
            // Every call gives the renderer a Page of its own, so repeated Render calls in one
            // test do not share a page.
            new Page().Controls.Add(_renderer);
            // A fresh AssessmentResult goes with each load, so responses collected after this call
            // start from an empty result.
            _renderer.ContentPackageStream = QtiTestData.PackageWith(QtiTestData.ItemWithBody(bodyXml, itemIdentifier));
            _renderer.AssessmentResult = new AssessmentResult();
            var test = (AssessmentTest)_renderer.Assessment;
            // The package holds one test part, one section and one item reference, so the first of
            // each leads to the item.
            var itemRef = (AssessmentItemRef)test.TestParts[0].AssessmentSections[0].SectionParts[0];
            _item = itemRef.AssessmentItem;
            // The item-ref builder gets a null parent, which is the shortest builder chain these
            // tests give the interaction builder.
            var itemBuilder = new AssessmentItemBuilder(new AssessmentItemRefBuilder(null, itemRef, _renderer), _item, _renderer);
            // Single throws unless the body yields exactly one interaction, so every body in this
            // class is written to yield one.
            var builder = newBuilder(itemBuilder, (T)_item.GetInteractionsFlatList().Single());
            // The container's ID is the item identifier, so the controls of items I1 and I2 sit
            // under containers with different IDs.
            builder.ControlGenerator.AddControlsToParent(new AssessmentElementContainerControl("div", _item) { ID = itemIdentifier, QtiElementIdentifier = _item.Identifier });
            return builder;
        }

        /// <summary>
        /// Runs the builder's response step for the current _item at the current UTC time. It then
        /// returns the candidate values stored for the given response identifier; an unanswered
        /// interaction gives an empty array.
        /// </summary>
        private string[] Collect(BaseBuilder builder, string responseIdentifier = "R")
        {
            builder.ExecuteResponse(DateTime.UtcNow, _item.Identifier);
            return InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(_renderer.AssessmentResult, _item.Identifier, responseIdentifier).ToArray();
        }

        [Fact]
        public void ChoiceCollectsTheSelectedRadioButton()
        {
            // With maxChoices of 1 the generator makes a RadioButtonList. The prompt is part of
            // the body but not part of the answer.
            var builder = Render<ChoiceInteraction>("<choiceInteraction responseIdentifier=\"R\" shuffle=\"false\" maxChoices=\"1\"><prompt>p</prompt>" + Choices + "</choiceInteraction>",
                (parent, interaction) => new ChoiceInteractionBuilder(parent, interaction, _renderer));

            ((RadioButtonList)builder.ControlGenerator.QtiControl).SelectedValue = "B";

            Assert.Equal(new[] { "B" }, Collect(builder));
        }

        [Fact]
        public void ChoiceCollectsEveryTickedCheckBox()
        {
            // A maxChoices of 2 makes the generator produce a MaxChoiceCheckBoxList instead of
            // radio buttons.
            var builder = Render<ChoiceInteraction>("<choiceInteraction responseIdentifier=\"R\" shuffle=\"false\" maxChoices=\"2\">" + Choices + "</choiceInteraction>",
                (parent, interaction) => new ChoiceInteractionBuilder(parent, interaction, _renderer));
            var checkBoxList = (MaxChoiceCheckBoxList)builder.ControlGenerator.QtiControl;

            // Ticking items 0 and 2 selects A and C, because shuffle is off and the list keeps
            // document order.
            checkBoxList.Items[0].Selected = true;
            checkBoxList.Items[2].Selected = true;

            Assert.Equal(new[] { "A", "C" }, Collect(builder));
        }

        /// <summary>
        /// The dropdown's placeholder entry has the value "-". Choosing it records no value, while
        /// a real choice records its identifier.
        /// </summary>
        [Theory]
        [InlineData("-", new string[0])]
        [InlineData("C", new[] { "C" })]
        public void DropDownChoiceSkipsThePlaceholder(string selected, string[] expected)
        {
            // The SYNEMEXDisplayType attribute set to dropdown switches the generator to a
            // DropDownList.
            var builder = Render<ChoiceInteraction>("<choiceInteraction responseIdentifier=\"R\" shuffle=\"false\" maxChoices=\"1\" SYNEMEXDisplayType=\"dropdown\">" + Choices + "</choiceInteraction>",
                (parent, interaction) => new ChoiceInteractionBuilder(parent, interaction, _renderer));

            ((DropDownList)builder.ControlGenerator.QtiControl).SelectedValue = selected;

            Assert.Equal(expected, Collect(builder));
        }

        [Fact]
        public void CustomChoiceCollectsTheChoiceAndTheOwnAnswer()
        {
            // Because other is true, the custom choice carries a choice for R plus a text
            // interaction for R_OTHER. The generator shows that text in its secondary control.
            var builder = Render<CustomChoiceInteraction>("<customChoiceInteraction responseIdentifier=\"R\" other=\"true\"><choiceInteraction responseIdentifier=\"R\" shuffle=\"false\" maxChoices=\"1\">" + Choices +
                                                          "</choiceInteraction><extendedTextInteraction responseIdentifier=\"R_OTHER\"/></customChoiceInteraction>",
                (parent, interaction) => new CustomChoiceInteractionBuilder(parent, interaction, _renderer));
            // The cast to the custom choice generator is needed to reach SecondaryQtiControl.
            var generator = (SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.CustomChoiceInteractionControlGenerator)builder.ControlGenerator;

            ((RadioButtonList)generator.QtiControl).SelectedValue = "A";
            ((TextBox)generator.SecondaryQtiControl).Text = "my own";

            // Each Collect call runs the response step again, and both identifiers are read from
            // the same item's result.
            Assert.Equal(new[] { "A" }, Collect(builder));
            Assert.Equal(new[] { "my own" }, Collect(builder, "R_OTHER"));
        }

        [Fact]
        public void LikertCollectsTheCheckedCellOfEachRow()
        {
            var builder = Render<LikertInteraction>(Likert, (parent, interaction) => new LikertInteractionBuilder(parent, interaction, _renderer));
            // The Likert generator renders a Table whose row 0 and cell 0 hold headings. So
            // Rows[1].Cells[2] is S1 under DISAGREE, and Rows[2].Cells[1] is S2 under AGREE.
            var table = (Table)builder.ControlGenerator.QtiControl;

            ((RadioButton)table.Rows[1].Cells[2].Controls[0]).Checked = true;
            ((RadioButton)table.Rows[2].Cells[1].Controls[0]).Checked = true;

            // Each checked cell gives one value: the statement identifier and the scale identifier
            // joined by a space.
            Assert.Equal(new[] { "S1 DISAGREE", "S2 AGREE" }, Collect(builder));
        }

        [Fact]
        public void LikertPostBackOfTwoItemsWithTheSameIdentifiersCollectsEachItemsAnsweredRow()
        {
            // Each call rebuilds the Likert controls under the given item identifier and leaves
            // _item pointing at that item.
            Func<string, Builder<LikertInteraction>> likert = itemIdentifier => Render<LikertInteraction>(Likert, (parent, interaction) => new LikertInteractionBuilder(parent, interaction, _renderer), itemIdentifier);
            // The page the browser gets: two items of the same response and statement identifiers, as in one section.
            var html = new StringWriter();
            // Renders the tables of I1 and I2 one after the other into the same HTML. Each table
            // goes on its own Page with event validation off.
            foreach (var itemIdentifier in new[] { "I1", "I2" })
            {
                var table = likert(itemIdentifier).ControlGenerator.QtiControl;
                new Page { EnableEventValidation = false }.Controls.Add(table);
                table.RenderControl(new HtmlTextWriter(html));
            }
            // Collects every input tag in rendering order. Two rows times two scale points give
            // four radios per table, so inputs 0 to 3 belong to I1 and inputs 4 to 7 to I2.
            var inputs = Regex.Matches(html.ToString(), "<input[^>]*>").Cast<Match>().Select(m => m.Value).ToArray();
            // The browser posts S1 in the first item and S2 in the second, each as the radio renders it, and
            // nothing for the rows left unanswered.
            var post = new NameValueCollection();
            // inputs[1] is S1 DISAGREE of I1 and inputs[6] is S2 AGREE of I2. Their name and value
            // attributes become the posted fields, as for the checked radios.
            foreach (var input in new[] { inputs[1], inputs[6] })
            {
                // Names and values are taken exactly as rendered, so the test depends on the
                // generated names telling the two items apart.
                post.Add(Regex.Match(input, "name=\"([^\"]*)\"").Groups[1].Value, Regex.Match(input, "value=\"([^\"]*)\"").Groups[1].Value);
            }

            // The post back builds the controls again and hands the post to every radio button.
            var first = likert("I1");
            // Rendering I2 overwrites _item, so the first item is kept here to be restored before
            // the first builder is collected.
            var firstItem = _item;
            var second = likert("I2");
            // Both rebuilt tables go on one page, and each radio's UniqueID is read from there.
            var page = new Page();
            page.Controls.Add(first.ControlGenerator.QtiControl);
            page.Controls.Add(second.ControlGenerator.QtiControl);
            // Skipping the first row and the first cell of each table leaves only the answer
            // cells, each holding its radio as its first control.
            foreach (var radioButton in new[] { first, second }.SelectMany(b => ((Table)b.ControlGenerator.QtiControl).Rows.Cast<TableRow>().Skip(1))
                         .SelectMany(r => r.Cells.Cast<TableCell>().Skip(1)).Select(c => (IPostBackDataHandler)c.Controls[0]))
            {
                // Each radio reads its own state from the post under its UniqueID, as ASP.NET does
                // on a post back.
                radioButton.LoadPostData(((Control)radioButton).UniqueID, post);
            }

            // The second item is collected first, while _item still points at I2; the first item
            // is restored before its builder is collected. Each item yields only the row answered
            // in it.
            Assert.Equal(new[] { "S2 AGREE" }, Collect(second));
            _item = firstItem;
            Assert.Equal(new[] { "S1 DISAGREE" }, Collect(first));
        }

        [Fact]
        public void EmailCollectsTheTrimmedAddress()
        {
            // The email display type with useEmail produces an EmailInteraction. Its text box
            // value has the surrounding spaces trimmed when collected.
            var builder = Render<EmailInteraction>("<extendedTextInteraction responseIdentifier=\"R\" SYNEMEXDisplayType=\"email\" useEmail=\"true\"/>",
                (parent, interaction) => new EmailInteractionBuilder(parent, interaction, _renderer));

            ((TextBox)builder.ControlGenerator.QtiControl).Text = " someone@example.org ";

            Assert.Equal(new[] { "someone@example.org" }, Collect(builder));
        }

        [Fact]
        public void ExtendedTextCollectsTheText()
        {
            // Unlike the email case, the text is collected as it stands.
            var builder = Render<ExtendedTextInteraction>("<extendedTextInteraction responseIdentifier=\"R\" expectedLines=\"3\"/>",
                (parent, interaction) => new ExtendedTextInteractionBuilder(parent, interaction, _renderer));

            ((TextBox)builder.ControlGenerator.QtiControl).Text = "an essay";

            Assert.Equal(new[] { "an essay" }, Collect(builder));
        }
    }
}
