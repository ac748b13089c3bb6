namespace SYNEMEX.Qtiv2p1.Interactions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using SYNEMEX.Qtiv2p1.Abstract;
    using SYNEMEX.Qtiv2p1.Choices;
    using SYNEMEX.Qtiv2p1.Declarations;
    using SYNEMEX.Qtiv2p1.ResultFinder;

    /// <summary>
    /// Likert rating matrix, stored as a customInteraction wrapping a matchInteraction. Rows are
    /// the inner match source choices.
    /// </summary>
    [Serializable]
    public class LikertInteraction : BlockInteraction
    {
        public MatchInteraction InnerMatchInteraction { get; set; }

        public ContentPackage ContentPackage { get; set; }

        public LikertInteraction(XmlElement element) : this(element, null)
        {
        }

        public LikertInteraction(XmlElement element, ContentPackage contentPackage) : base(element)
        {
            if (element.Name != "customInteraction")
            {
                throw new QtiException("Not a valid Likert interaction - no interaction found.");
            }

            // The type attribute must exactly equal LikertType. The comparison is case-sensitive.
            if (!element.HasAttribute("type") || element.Attributes["type"].Value != LikertType)
            {
                throw new QtiException("Not a valid Likert interaction - type of CustomInteraction is not 'LikertRatingMatrix'.");
            }

            var innerMatchInteractionNode = element.SelectSingleNode("qti:matchInteraction", NamespaceManager);

            if (innerMatchInteractionNode == null)
            {
                throw new QtiException("Not a valid Likert interaction - no inner match interaction found.");
            }

            this.ContentPackage = contentPackage;
            this.InnerMatchInteraction = new MatchInteraction(innerMatchInteractionNode as XmlElement, this.ContentPackage);
            // Copied once at construction, so later changes to the inner interaction's flag are
            // not reflected here.
            this.IsIncomplete = this.InnerMatchInteraction.IsIncomplete;
        }

        public override bool IsMyResultComplete(string assessmentItemIdentifier, AssessmentResult result)
        {
            var candidateResponses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(result, assessmentItemIdentifier, ResponseIdentifier);

            if (candidateResponses == null || candidateResponses.Count <= 0)
            {
                return false;
            }

            // Any blank value makes the whole answer incomplete, even when enough other values are
            // present.
            if (!candidateResponses.All(s => !string.IsNullOrWhiteSpace(s)))
            {
                return false;
            }

            // Complete when there is at least one non-blank response per row. For example, 4 rows
            // need 4 or more responses. The row identifiers of the responses are not checked.
            return this.InnerMatchInteraction.Source.Count() <= candidateResponses.Count();
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }

        public override void ApplySequenceToInteraction(string interactionResponseId, List<string> choiceSequence)
        {
            this.InnerMatchInteraction.ApplySequenceToInteraction(interactionResponseId, choiceSequence);
        }

        /// <summary>
        /// Gets the total score of an LikertInteraction.
        /// </summary>
        /// <param name="responseDeclaration">The response declaration.</param>
        /// <returns>The total score.</returns>
        public double GetTotalScore(ResponseDeclaration responseDeclaration)
        {
            return GetTotalScore(responseDeclaration, null);
        }

        /// <summary>
        /// Gets the total score of an LikertInteraction by evaluating ResponseDeclaration Mappings,
        /// using the highest possible Map Entrie for each Row of the Likert Matrix.
        /// If weightDeclarations is not empty, then the MapEntry.MappedValue is prorated according to OutcomeDeclaration.Weight .
        /// </summary>
        /// <param name="responseDeclaration">The response declaration.</param>
        /// <param name="weightDeclarations">The weight declarations.</param>
        /// <returns>The total score.</returns>
        internal double GetTotalScore(ResponseDeclaration responseDeclaration, IEnumerable<OutcomeDeclaration> weightDeclarations)
        {
            // Maximum achievable score: for each row, the highest mapped value among its map
            // entries, summed over all rows.
            double resultTotal = 0;
            var rowDictionary = new Dictionary<string, List<double>>();

            // Initialize the Dictionary.
            foreach (var sourceChoice in InnerMatchInteraction.Source)
            {
                // Add throws if two source choices share an identifier.
                rowDictionary.Add(sourceChoice.Identifier, new List<double>());
            }
            // Add the Possible Map Entry values for each Row.
            foreach (var mapEntry in responseDeclaration.Mapping.MapEntries)
            {
                // Get the Source Identifier
                var rowIdentifier = mapEntry.MapKey.Split(' ')[0];
                // Collection of doubles for the current row ,for which there is a possible Map Entry.
                var valueList = rowDictionary[rowIdentifier];

                // Get the  weight for this row identifier
                //  this may be null if not supplied
                OutcomeDeclaration weightDeclaration = weightDeclarations != null ?
                    weightDeclarations.Where(wd => wd.Identifier == "WEIGHT_" + rowIdentifier).FirstOrDefault()
                    : null;

                if (weightDeclaration == null)
                {
                    valueList.Add(mapEntry.MappedValue);
                    continue;
                }

                int weightValue;
                // A weight that is not an integer, or is negative, is ignored and the unweighted
                // value is used.
                if (!int.TryParse(weightDeclaration.Weight, out weightValue) || weightValue < 0)
                {
                    valueList.Add(mapEntry.MappedValue);
                    continue;
                }

                // adjust the score
                valueList.Add(mapEntry.MappedValue * (weightValue / (float)100)  );
            }

            // We now have a distinct collection of possible Double values for each Row.
            // Sort these values so the highest value is the last entry.
            // Add this value to total results.
            foreach (var rowEntry in rowDictionary)
            {
                var valueList = rowEntry.Value;
                // Rows with no map entries contribute 0.
                if (valueList != null && valueList.Count > 0)
                {
                    valueList.Sort();
                    resultTotal += valueList[valueList.Count - 1];
                }
            }

            return resultTotal;
        }
    }
}
