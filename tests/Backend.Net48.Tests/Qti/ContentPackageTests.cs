/*
 * Checks ContentPackage against the geography package that QtiTestData zips into a temporary file.
 * The tests cover items keyed by identifier, items fetched by their path in the zip, and a test
 * built from its document element listing its items in order. They also cover scoring once
 * responses are processed, and saving an edited item into a new zip. Each package is opened in a
 * using block, so it is disposed at the end of its test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SYNEMEX.Qtiv2p1;
using SYNEMEX.Qtiv2p1.Interactions;
using Xunit;

namespace Backend.Net48.Tests.Qti
{
    public class ContentPackageTests
    {
        [Fact]
        public void LoadsTheTestAndItsItemsFromTheZip()
        {
            using (var package = new ContentPackage(QtiTestData.WritePackage()))
            {
                Assert.Equal(new[] { "ITEM-CAPITAL", "ITEM-RIVERS" }, package.AssessmentItems.Keys.OrderBy(k => k));
                // The item is fetched by its path inside the zip, and its one interaction allows
                // at most two choices.
                Assert.Equal(2, ((ChoiceInteraction)package.GetAssessmentItem("items/rivers.xml").GetInteractionsFlatList().Single()).MaxChoices);

                var test = new AssessmentTest(package.AssessmentTests["TEST-GEOGRAPHY"].DocumentElement, package, string.Empty);

                // The flat list follows the test's own order, capital first, unlike the sorted
                // keys above.
                Assert.Equal(new[] { "ITEM-CAPITAL", "ITEM-RIVERS" }, test.GetAssessmentItemsFlatList().Select(i => i.Identifier));
            }
        }

        [Fact]
        public void ScoresEveryItemOfTheTestOnceAfterReprocessing()
        {
            using (var package = new ContentPackage(QtiTestData.WritePackage()))
            {
                var result = new AssessmentResult();
                var test = new AssessmentTest(package.AssessmentTests["TEST-GEOGRAPHY"].DocumentElement, package, string.Empty);
                // Selection and shuffling run against the result before the items are listed and
                // the responses are recorded.
                test.DoSelectionAndShuffle(result);
                var items = test.GetAssessmentItemsFlatList();
                result.AddSubmittedItemResponse(items[0], "RESPONSE", "PARIS", DateTime.UtcNow);
                // Three rivers are submitted even though the interaction allows only two choices.
                result.AddSubmittedItemResponse(items[1], "RESPONSE", new List<string> { "LOIRE", "SEINE", "THAMES" }, DateTime.UtcNow);

                result.DoResponseProcessingAgainstAssessment(test);

                // PARIS earns 2 on the capital item, so the rivers answer accounts for the
                // remaining 1 of the candidate's 3, out of 4 possible over the test.
                Assert.Equal(3f, result.CalculateTotalCandidateScore());
                Assert.Equal(4d, result.CalculateTotalAssessmentScore(test));
            }
        }

        [Fact]
        public void SavesAChangedItemIntoTheZip()
        {
            var source = QtiTestData.WritePackage();
            var saved = source + ".saved.zip";
            using (var package = new ContentPackage(source))
            {
                var item = package.GetAssessmentItemByIdentifier("ITEM-CAPITAL");
                // The same target zip is written twice, and reopening it must show the second
                // title with the untouched rivers item kept as it was.
                item.Title = "First";
                package.SaveAssessmentItem(item, saved);
                item.Title = "Second";
                package.SaveAssessmentItem(item, saved);
            }

            using (var package = new ContentPackage(saved))
            {
                Assert.Equal("Second", package.GetAssessmentItemByIdentifier("ITEM-CAPITAL").Title);
                Assert.Equal("Rivers of France", package.GetAssessmentItemByIdentifier("ITEM-RIVERS").Title);
            }
        }
    }
}
