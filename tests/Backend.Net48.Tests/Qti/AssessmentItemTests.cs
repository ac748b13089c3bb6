/*
 * Exercises the QTI 2.1 object model in several ways: parsing item bodies into typed interactions,
 * reading the declarations and scores of the sample items from QtiTestData, and scoring submitted
 * responses through AssessmentResult and InteractionResultFinder. It also writes items, results
 * and outcome declarations to XML and reads them back. Each round-trip test parses the output of
 * ToXmlString into a fresh XmlDocument before building the copy, so only what was written
 * survives. Scores are compared as floats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;
using Xunit;

namespace Backend.Net48.Tests.Qti
{
    public class AssessmentItemTests
    {
        /// <summary>
        /// The rows fix which class the loader picks. A plain choiceInteraction stays
        /// ChoiceInteraction even with the dropdown display type. A customChoiceInteraction becomes
        /// CustomChoiceInteraction only with other="true" or the textMatch display type; otherwise
        /// its inner choiceInteraction is returned. The richtext display type gives
        /// RichTextInteraction, and a customInteraction of type LikertRatingMatrix gives
        /// LikertInteraction.
        /// </summary>
        [Theory]
        [InlineData("<choiceInteraction responseIdentifier=\"R\" shuffle=\"false\" maxChoices=\"1\" SYNEMEXDisplayType=\"dropdown\"><simpleChoice identifier=\"A\">a</simpleChoice></choiceInteraction>", typeof(ChoiceInteraction))]
        [InlineData("<customChoiceInteraction responseIdentifier=\"R\" other=\"true\"><choiceInteraction responseIdentifier=\"R\" shuffle=\"false\" maxChoices=\"1\"><simpleChoice identifier=\"A\">a</simpleChoice></choiceInteraction><extendedTextInteraction responseIdentifier=\"R_OTHER\"/></customChoiceInteraction>", typeof(CustomChoiceInteraction))]
        [InlineData("<customChoiceInteraction responseIdentifier=\"R\" SYNEMEXDisplayType=\"textMatch\"><choiceInteraction responseIdentifier=\"R\" shuffle=\"false\" maxChoices=\"1\"><simpleChoice identifier=\"A\">a</simpleChoice></choiceInteraction><extendedTextInteraction responseIdentifier=\"R_OTHER\"/></customChoiceInteraction>", typeof(CustomChoiceInteraction))]
        [InlineData("<customChoiceInteraction responseIdentifier=\"R\"><choiceInteraction responseIdentifier=\"R\" shuffle=\"false\" maxChoices=\"1\"><simpleChoice identifier=\"A\">a</simpleChoice></choiceInteraction><extendedTextInteraction responseIdentifier=\"R_OTHER\"/></customChoiceInteraction>", typeof(ChoiceInteraction))]
        [InlineData("<extendedTextInteraction responseIdentifier=\"R\" SYNEMEXDisplayType=\"richtext\"/>", typeof(RichTextInteraction))]
        [InlineData("<customInteraction responseIdentifier=\"R\" type=\"LikertRatingMatrix\"><matchInteraction responseIdentifier=\"R\" shuffle=\"false\" maxAssociations=\"1\"><simpleMatchSet><simpleAssociableChoice identifier=\"S\" matchMax=\"1\">s</simpleAssociableChoice></simpleMatchSet><simpleMatchSet><simpleAssociableChoice identifier=\"T\" matchMax=\"1\">t</simpleAssociableChoice></simpleMatchSet></matchInteraction></customInteraction>", typeof(LikertInteraction))]
        public void LoadsEachInteractionKind(string bodyXml, Type expected)
        {
            // Assert.Single requires exactly one entry in the flat list, even when a custom
            // wrapper contains both an inner choice interaction and an extended text interaction.
            var interaction = Assert.Single(QtiTestData.ItemWithBody(bodyXml).GetInteractionsFlatList());

            Assert.IsType(expected, interaction);
            // The result carries "R", never the inner text interaction's "R_OTHER".
            Assert.Equal("R", interaction.ResponseIdentifier);
        }

        [Fact]
        public void LoadsTheItemAndItsDeclarations()
        {
            var item = QtiTestData.ChoiceItem();

            Assert.Equal("ITEM-CAPITAL", item.Identifier);
            Assert.Equal(new[] { "PARIS", "LYON", "NICE" }, ((ChoiceInteraction)item.GetInteractionsFlatList().Single()).SimpleChoices.Select(c => c.Identifier));
            // The PARIS mapping value of 2 and the item's total score of 2 must agree.
            Assert.Equal(2, item.ResponseDeclarations.Single().Mapping.MapEntries.Single(e => e.MapKey == "PARIS").MappedValue);
            Assert.Equal(2, item.GetTotalScore());
        }

        /// <summary>
        /// A correct choice scores its mapped 2, a wrong choice scores 0, and a null response
        /// scores 0 rather than throwing; the per-item finder and the whole-result total must give
        /// the same value.
        /// </summary>
        [Theory]
        [InlineData("PARIS", 2f)]
        [InlineData("LYON", 0f)]
        [InlineData(null, 0f)]
        public void ResponseProcessingScoresTheResponse(string response, float expected)
        {
            var item = QtiTestData.ChoiceItem();
            var result = new AssessmentResult();

            // "RESPONSE" is the response identifier used for the sample choice item throughout
            // these tests.
            result.AddSubmittedItemResponse(item, "RESPONSE", response, DateTime.UtcNow);

            Assert.Equal(expected, InteractionResultFinder.GetCandidateScoreFromAssessmentResult(result, item.Identifier));
            Assert.Equal(expected, result.CalculateTotalCandidateScore());
        }

        [Fact]
        public void AResultRoundTripsThroughXmlAndScoresAgain()
        {
            var item = QtiTestData.ChoiceItem();
            var result = new AssessmentResult();
            result.AddSubmittedItemResponse(item, "RESPONSE", "PARIS", DateTime.UtcNow);
            var document = new XmlDocument();
            // The result is serialized and parsed back, so the constructor below sees only what
            // ToXmlString wrote.
            document.LoadXml(result.ToXmlString());

            var readBack = new AssessmentResult(document.DocumentElement);
            // A manual score of "0" is added before the response is submitted again. The expected
            // total of 2 shows that the resubmitted response is scored afresh and the manual zero
            // is not what remains.
            readBack.AddManualScoreToResult(item, "0");
            var itemResult = readBack.GetItemResult(item);
            // Values[0].Text is the "PARIS" read back from the XML, and reusing the stored
            // Datestamp keeps the original submission time.
            readBack.AddSubmittedItemResponse(item, "RESPONSE", itemResult.GetResponseVariable("RESPONSE").CandidateResponse.Values[0].Text, itemResult.Datestamp);

            Assert.Equal(2f, readBack.CalculateTotalCandidateScore());
        }

        [Fact]
        public void AnItemRoundTripsThroughXml()
        {
            var item = QtiTestData.ChoiceItem();
            var document = new XmlDocument();
            document.LoadXml(item.ToXmlString());

            var copy = new AssessmentItem(document.DocumentElement);

            Assert.Equal(item.Identifier, copy.Identifier);
            Assert.Equal(item.Title, copy.Title);
            Assert.IsType<ChoiceInteraction>(copy.GetInteractionsFlatList().Single());
            Assert.Equal(item.GetTotalScore(), copy.GetTotalScore());
            // Scoring the copy with PARIS must still give 2, which proves the mapping survived the
            // round trip.
            var result = new AssessmentResult();
            result.AddSubmittedItemResponse(copy, "RESPONSE", "PARIS", DateTime.UtcNow);
            Assert.Equal(2f, result.CalculateTotalCandidateScore());
        }

        [Fact]
        public void AQuestionBuilderIdentifierGivesItsGuidToTheItemAndItsResult()
        {
            var guid = Guid.NewGuid();
            // The identifier is the QuestionBuilder prefix followed by a Guid; GuidIdentifier must
            // parse that Guid back, and GetOrAddItemResult must pass it on to the new item result.
            var item = QtiTestData.ItemWithBody("<p>x</p>", "SYNEMEX.QuestionBuilder.Q." + guid);

            Assert.Equal(guid, item.GuidIdentifier);
            Assert.Equal(guid, new AssessmentResult().GetOrAddItemResult(item).GuidIdentifier);
        }

        [Fact]
        public void AnItemKeepsItsLabelLanguageToolTemplatesStylesheetsAndFeedbackThroughXml()
        {
            var document = new XmlDocument();
            // The item is loaded twice, first from this hand-written XML and then from its own
            // output, so each attribute and child checked below must both load and be written.
            document.LoadXml("<assessmentItem xmlns=\"" + QtiTestData.QtiNamespace + "\" identifier=\"I\" title=\"t\" label=\"L\" xml:lang=\"fr\" adaptive=\"false\" timeDependent=\"false\" toolName=\"N\" toolVersion=\"2\">" +
                             "<templateDeclaration identifier=\"T\" cardinality=\"single\" baseType=\"integer\"/><templateProcessing><setTemplateValue identifier=\"T\"><baseValue baseType=\"integer\">4</baseValue></setTemplateValue></templateProcessing>" +
                             "<stylesheet href=\"s.css\" type=\"text/css\"/><itemBody><p>x</p></itemBody><modalFeedback outcomeIdentifier=\"F\" identifier=\"Y\" showHide=\"show\">ok</modalFeedback></assessmentItem>");
            var written = new XmlDocument();
            written.LoadXml(new AssessmentItem(document.DocumentElement).ToXmlString());

            var copy = new AssessmentItem(written.DocumentElement);

            // The expected order is label, xml:lang, tool name, tool version, template declaration
            // id, stylesheet href and modal feedback text.
            Assert.Equal(new[] { "L", "fr", "N", "2", "T", "s.css", "ok" }, new[] { copy.Label, copy.Lang, copy.ToolName, copy.ToolVersion, copy.TemplateDeclarations.Single().Identifier, copy.Stylesheets.Single().Href, copy.ModalFeedbacks.Single().QtiXml.InnerText });
            Assert.IsType<SetTemplateValue>(copy.TemplateProcessing.TemplateRules.Single());
        }

        [Fact]
        public void ACopiedOutcomeDeclarationKeepsItsViewsDefaultValueAndLookupTable()
        {
            var document = new XmlDocument();
            document.LoadXml("<outcomeDeclaration xmlns=\"" + QtiTestData.QtiNamespace + "\" identifier=\"S\" cardinality=\"single\" baseType=\"float\" view=\"author testConstructor\">" +
                             "<defaultValue><value>1</value></defaultValue><interpolationTable><interpolationTableEntry sourceValue=\"0.5\" includeBoundary=\"false\" targetValue=\"2\"/></interpolationTable></outcomeDeclaration>");

            // The copy is made under the new identifier "C", and the assertions check that views,
            // the default value and the interpolation table carry over.
            var copy = OutcomeDeclaration.CreateNewWithCopy(new OutcomeDeclaration(document.DocumentElement), "C");

            Assert.Equal(new List<View> { View.author, View.testConstructor }, copy.Views);
            Assert.Equal("1", copy.DefaultValue.Values.Single().Text);
            var entry = ((InterpolationTable)copy.LookupTable).InterpolationTableEntries.Single();
            // sourceValue "0.5" is read as 0.5f, includeBoundary as false, and targetValue stays
            // the string "2".
            Assert.Equal(new object[] { 0.5f, false, "2" }, new object[] { entry.SourceValue, entry.IncludeBoundary, entry.TargetValue });
        }

        [Fact]
        public void ChangingAChoiceScoreAddsOneDeclarationForTheInteraction()
        {
            var item = QtiTestData.ItemWithBody("<choiceInteraction responseIdentifier=\"Q\" shuffle=\"false\" maxChoices=\"1\"><simpleChoice identifier=\"A\">a</simpleChoice></choiceInteraction>");
            var interaction = item.GetInteractionsFlatList().Single();

            // The second change for choice A must update the declaration made by the first rather
            // than add another, and the last value, 4, is the one read back.
            item.ChangeScoreForInteractionChoice(interaction, "A", 3);
            item.ChangeScoreForInteractionChoice(interaction, "A", 4);

            Assert.Single(item.ResponseDeclarations, d => d.Identifier == "Q");
            Assert.Equal(4, item.GetScoreForInteractionChoice(interaction, "A"));
        }

        [Fact]
        public void ClearingAMultipleResponseScoresZero()
        {
            var item = new AssessmentItem(QtiTestData.Document("RiversItem.xml").DocumentElement);
            var result = new AssessmentResult();
            // The response is given as a list of choice identifiers.
            result.AddSubmittedItemResponse(item, "RESPONSE", new List<string> { "LOIRE", "SEINE" }, DateTime.UtcNow);

            // Submitting an empty list replaces the earlier LOIRE and SEINE answer, and the score
            // must drop to 0.
            result.AddSubmittedItemResponse(item, "RESPONSE", new List<string>(), DateTime.UtcNow);

            Assert.Equal(0f, InteractionResultFinder.GetCandidateScoreFromAssessmentResult(result, item.Identifier));
        }

        [Fact]
        public void AChoiceWithUnlimitedChoicesScoresEveryEntry()
        {
            var document = QtiTestData.Document("ChoiceItem.xml");
            ((XmlElement)document.GetElementsByTagName("choiceInteraction")[0]).SetAttribute("maxChoices", "0");

            Assert.Equal(2, new AssessmentItem(document.DocumentElement).GetTotalScore());
        }
    }
}
