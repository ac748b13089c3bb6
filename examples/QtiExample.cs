/*
 * Runs one QTI 2.1 item through a single answer. The XML is parsed into an AssessmentItem, and the
 * first interaction in its flattened list is matched to the response declaration with the same
 * identifier. The response is recorded in a new AssessmentResult, scored against the item's total,
 * and the item is then written back out as XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1;
using SYNEMEX.Qtiv2p1.ResultFinder;

namespace SYNEMEX.Examples
{
    /// <summary>
    /// Loads a QTI 2.1 item, answers its first interaction, prints the score and saves the item:
    /// Qti ITEM.xml [RESPONSE [OUT.xml]]. With no RESPONSE the item's correct response is given.
    /// </summary>
    public static class QtiExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Qti ITEM.xml [RESPONSE [OUT.xml]]");
                return 2;
            }

            var document = new XmlDocument();
            document.Load(args[0]);
            var item = new AssessmentItem(document.DocumentElement);
            // First throws when the item has no interactions.
            var interaction = item.GetInteractionsFlatList().First();
            var declaration = item.ResponseDeclarations.Find(d => d.Identifier == interaction.ResponseIdentifier);

            // Only the text of the first correct value is used, so a multi-value correct response
            // is reduced to its first value.
            var response = args.Length > 1 ? args[1] : declaration.CorrectResponse.Values[0].Text;
            Console.WriteLine("Item {0} \"{1}\": {2} {3}", item.Identifier, item.Title, interaction.GetType().Name, interaction.ResponseIdentifier);
            Console.WriteLine("Response: {0}", response);

            var result = new AssessmentResult();
            result.AddSubmittedItemResponse(item, interaction.ResponseIdentifier, response, DateTime.UtcNow, null);
            var score = InteractionResultFinder.GetCandidateScoreFromAssessmentResult(result, item.Identifier);
            Console.WriteLine("Score: {0} of {1}", score, item.GetTotalScore());

            // By default the output is written to the temp folder under the input's name, so
            // item1.xml becomes item1.saved.xml there.
            var output = args.Length > 2
                ? args[2]
                : Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(args[0]) + ".saved.xml");
            item.ToXmlFile(output);
            Console.WriteLine("Saved item to {0}", output);
            return 0;
        }
    }
}
