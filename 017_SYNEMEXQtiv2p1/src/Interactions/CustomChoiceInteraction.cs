/*
 * Models a choice question whose list includes an "other" answer typed as free text. The outer
 * customChoiceInteraction element wraps an inner choiceInteraction, which supplies the choices and
 * limits, and an inner extendedTextInteraction, whose response identifier becomes
 * SecondaryResponseIdentifier. The constructor parses both parts itself, because the parent
 * constructor it calls skips the parent's own parsing. Scoring adds the text part's maximum, read
 * from the outcome named "SCORE_" plus the secondary identifier, as one more value next to the
 * choice mapping. The completeness and manual-marking checks look for a chosen identifier with the
 * NONE_ prefix to decide whether the typed text counts.
 */
#region Using Directives

using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Choices;
using SYNEMEX.Qtiv2p1.Declarations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.ResultFinder;

#endregion

namespace SYNEMEX.Qtiv2p1.Interactions
{
    /// <summary>
    /// Produces a list of answers that the user can select from
    /// </summary>
    public class CustomChoiceInteraction : ChoiceInteraction
    {
        /// <summary>
        /// A chosen identifier that starts with this prefix marks the "other" option, the one
        /// answered in the inner text box; every check here tests it with StartsWith.
        /// </summary>
        public const string OTHER_OPTION_PREFIX = "NONE_";

        /// <summary>
        /// The typed text is stored in results under this identifier, and "SCORE_" plus this
        /// identifier names the outcome that holds the text part's score.
        /// </summary>
        public string SecondaryResponseIdentifier { get; set; }

        public CustomChoiceInteraction(XmlElement element)
            : this(element, null)
        {
        }

        public int? ExpectedLength { get; set; }
        public int? MaxStrings { get; set; }
        public int MinStrings { get; set; }
        public int? ExpectedLines { get; set; }
        public string DefaultIdentifier { get; set; }
        /// <summary>
        /// Set by the constructor from the outer element's SYNEMEXDisplayType attribute;
        /// IsMyResultComplete uses it to pick how an answer is judged.
        /// </summary>
        public DisplayTypeOptions DisplayType { get; set; }

        public enum DisplayTypeOptions
        {
            Standard,
            DropDown,
            TextMatch,
            NumberMatch,
            // Display types that take the own answer in a plain text box.
            ComboBox,
            TextBox,
        }

        /// <summary>
        /// Chains to the parent constructor that takes the ignore flag, so only the base element
        /// handling runs and none of the parent's choiceInteraction checks. Every field the parent
        /// would have filled is set again below from the inner elements.
        /// </summary>
        public CustomChoiceInteraction(XmlElement element, ContentPackage contentPackage) : base(element, true)
        {

            //Validate it's a valid choice interaction
            if (element.Name != "customChoiceInteraction")
                throw new QtiException("Not a valid custom choice interaction - no interaction found.");

            // Only the first inner choiceInteraction and the first inner extendedTextInteraction
            // are read; if either is missing, the constructor throws.
            var choiceInteractionElement = (XmlElement)element.SelectSingleNode("qti:" + "choiceInteraction", NamespaceManager);
            var extendedTextInteractionElement = (XmlElement)element.SelectSingleNode("qti:" + "extendedTextInteraction", NamespaceManager);
            if (choiceInteractionElement == null)
                throw new QtiException("Not a valid custom choice interaction - no inner choice interaction found.");
            if (extendedTextInteractionElement == null)
                throw new QtiException("Not a valid custom choice interaction - no inner extended text interaction found.");
            if (!choiceInteractionElement.HasAttribute("shuffle"))
                throw new QtiException("Not a valid custom choice interaction - no shuffle attribute found.");
            if (!choiceInteractionElement.HasAttribute("maxChoices"))
                throw new QtiException("Not a valid choice interaction - no max choices attribute found.");
            var simpleChoices = choiceInteractionElement.SelectNodes("qti:" + "simpleChoice", NamespaceManager);
            if (simpleChoices == null || simpleChoices.Count <= 0)
                throw new QtiException("Not a valid custom choice interaction - no simple choices found.");

            if (!extendedTextInteractionElement.HasAttribute("responseIdentifier"))
                throw new QtiException("Not a valid custom choice interaction - no identifier found on inner extended text interaction.");

            //This may be a drop down
            if (element.HasAttribute("dropdown"))
                DropDown = true;
            else
                DropDown = false;

            // Only "textMatch", "numberMatch" and "dropdown" map to their own values; a missing,
            // blank or other value gives Standard, so this constructor never sets ComboBox or
            // TextBox. DropDown above is set separately, from whether a "dropdown" attribute
            // exists.
            if (element.HasAttribute("SYNEMEXDisplayType") && !string.IsNullOrWhiteSpace(element.GetAttribute("SYNEMEXDisplayType")))
            {
                switch (element.GetAttribute("SYNEMEXDisplayType"))
                {
                    case "textMatch":
                        DisplayType = DisplayTypeOptions.TextMatch;
                        break;
                    case "numberMatch":
                        DisplayType = DisplayTypeOptions.NumberMatch;
                        break;
                    case "dropdown":
                        DisplayType = DisplayTypeOptions.DropDown;
                        break;
                    default:
                        DisplayType = DisplayTypeOptions.Standard;
                        break;
                }
            }
            else
            {
                DisplayType = DisplayTypeOptions.Standard;
            }

            SecondaryResponseIdentifier = extendedTextInteractionElement.GetAttribute("responseIdentifier");
            ContentPackage = contentPackage;
            Shuffle = Convert.ToBoolean(choiceInteractionElement.GetAttribute("shuffle"));
            MaxChoices = Convert.ToInt32(choiceInteractionElement.GetAttribute("maxChoices"));
            MinChoices = Qti.AttributeGetInt32(choiceInteractionElement, "minChoices", 0);

            SimpleChoices = new List<SimpleChoice>();
            foreach (XmlElement simpleChoice in simpleChoices)
            {
                SimpleChoices.Add(new SimpleChoice(simpleChoice));
            }

            SynemexData = true;
            // The prompt comes from the inner choiceInteraction; when that element has none,
            // Prompt is not assigned here.
            var xmlPrompt = choiceInteractionElement.SelectSingleNode("qti:prompt", NamespaceManager) as XmlElement;
            if (xmlPrompt != null)
            {
                Prompt = new Prompt(xmlPrompt);
            }
            // The length and line hints come from the inner extendedTextInteraction, not from the
            // outer element.
            ExpectedLength = Qti.AttributeGetInt32(extendedTextInteractionElement, "expectedLength");
            ExpectedLines = Qti.AttributeGetInt32(extendedTextInteractionElement, "expectedLines");
            // Multi-level needs both the dropdown attribute and at least one choice whose text
            // starts with '|'. For example, choices "|Europe" and "France" under a dropdown make
            // it true, and the parent's DoShuffle then returns an empty shuffle.
            MultiLevel = DropDown && SimpleChoices.Any(o => o.Text.StartsWith(MultilevelDelimiter.ToString()));
        }

        /// <summary>
        /// Sums the largest mapped values and counts the text part's maximum as one more value.
        /// Example: map entries 1, 3 and 2, text maximum 4 and MaxChoices 2 sort to 1, 2, 3, 4, and
        /// the last two give 7. With MaxChoices 0 or negative every value is summed; with no
        /// mapping and no text outcome the result is null.
        /// </summary>
        public double? GetTotalScore(List<ResponseDeclaration> responseDeclarations,
            List<OutcomeDeclaration> outcomeDeclarations)
        {
            double? score = null;
            // responseDeclarations must not be null, because FirstOrDefault throws on a null
            // source; outcomeDeclarations may be null.
            var responseDeclaration = responseDeclarations.FirstOrDefault(a => a.Identifier == ResponseIdentifier);

            var mapEntryScores = new List<float>();
            if (responseDeclaration != null && responseDeclaration.Mapping != null &&
                responseDeclaration.Mapping.MapEntries != null && responseDeclaration.Mapping.MapEntries.Count() > 0)
            {
                mapEntryScores = responseDeclaration.Mapping.MapEntries.Select(mapEntry => (float)mapEntry.MappedValue).ToList();
            }
            
            if (outcomeDeclarations != null && outcomeDeclarations.Count > 0)
            {
                var scoreForTextPart = GetScoreForTextPart(outcomeDeclarations);
                if (scoreForTextPart.HasValue)
                {
                    mapEntryScores.Add((float) scoreForTextPart.Value);
                }
            }

            if (mapEntryScores.Count == 0)
                score = null;
            else
            {
                // The sort is ascending, so GetRange taken from the end of the list picks the
                // largest values.
                mapEntryScores.Sort();

                var numItemsToUse = MaxChoices > 0 && mapEntryScores.Count > MaxChoices ? MaxChoices : mapEntryScores.Count;
                score = mapEntryScores.GetRange(mapEntryScores.Count - numItemsToUse, numItemsToUse).Sum();
            }

            return score;
        }

        public float? GetManualScore(List<ResponseDeclaration> responseDeclarations,
            List<OutcomeDeclaration> outcomeDeclarations)
        {
            // Ignores responseDeclarations and returns the text part's maximum, or 0 when that
            // outcome is missing, so the result is never null.
            double? score = GetScoreForTextPart(outcomeDeclarations);
            return score.HasValue ? (float)score : 0;
        }

        /// <summary>
        /// Gives a score only when the candidate picked an "other" option: the text part's maximum,
        /// or 0 if it has no outcome. Otherwise it returns null, meaning there is nothing to mark
        /// by hand.
        /// </summary>
        public float? GetManualScore(List<ResponseDeclaration> responseDeclarations,
            List<OutcomeDeclaration> outcomeDeclarations, AssessmentResult ar, string itemIdentifier)
        {
            var responses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(ar, itemIdentifier, ResponseIdentifier);
            if (responses.Any(v => v.StartsWith(OTHER_OPTION_PREFIX)))
            {
                double? score = GetScoreForTextPart(outcomeDeclarations);
                return score.HasValue ? (float)score : 0;
            }
            return null;
        }

        /// <summary>
        /// The same top-N sum as GetTotalScore, but over the choice mapping alone, without the text
        /// part.
        /// </summary>
        private double? GetScoreForChoicePart(List<ResponseDeclaration> responseDeclarations)
        {
            double? score = null;
            var responseDeclaration = responseDeclarations.FirstOrDefault(a => a.Identifier == ResponseIdentifier);

            if (responseDeclaration == null || responseDeclaration.Mapping == null ||
                responseDeclaration.Mapping.MapEntries == null || responseDeclaration.Mapping.MapEntries.Count() == 0)
                return null;

            var mapEntryScores = responseDeclaration.Mapping.MapEntries.Select(mapEntry => (float) mapEntry.MappedValue).ToList();
            if (mapEntryScores.Count == 0)
                score = null;
            else
            {
                mapEntryScores.Sort();

                var numItemsToUse = MaxChoices > 0 && mapEntryScores.Count > MaxChoices ? MaxChoices : mapEntryScores.Count;
                score = mapEntryScores.GetRange(mapEntryScores.Count - numItemsToUse, numItemsToUse).Sum();
            }

            return score;
        }

        /// <summary>
        /// Finds the outcome declared as "SCORE_" plus the secondary identifier and returns its
        /// NormalMaximum, narrowed to float. A null or empty list, no such outcome, or no
        /// NormalMaximum each give null.
        /// </summary>
        private double? GetScoreForTextPart(List<OutcomeDeclaration> outcomeDeclarations)
        {
            if (outcomeDeclarations == null || outcomeDeclarations.Count() == 0)
                return null;

            var outcome = outcomeDeclarations.Find(outcomeDec => outcomeDec.Identifier == "SCORE_" + SecondaryResponseIdentifier);
            return outcome?.NormalMaximum.HasValue == true ? (float?) outcome.NormalMaximum ?? new double?() : null;
        }

        /// <summary>
        /// Manual marking is needed only when the text part is worth something (a non-null,
        /// non-zero maximum) and a chosen identifier has the NONE_ prefix.
        /// </summary>
        public bool RequiresManualMarkingFromResult(AssessmentResult result, string assessmentItemIdentifier, List<OutcomeDeclaration> outcomeDeclarations)
        {
            var textScore = GetScoreForTextPart(outcomeDeclarations);
            if (!textScore.HasValue || textScore.Value == 0)
            {
                return false;
            }

            var choices = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(result,
                assessmentItemIdentifier,
                ResponseIdentifier);
            var secondaryResponses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(result,
                assessmentItemIdentifier,
                SecondaryResponseIdentifier);

            return choices.Any(id => id.StartsWith(OTHER_OPTION_PREFIX));
        }

        /// <summary>
        /// For textMatch and numberMatch only the first typed value counts, and it must hold
        /// non-whitespace text; chosen identifiers are not read. Otherwise, picking a NONE_ option
        /// requires non-blank typed text, and then the parent's check applies: at least one choice,
        /// at least MinChoices of them, and none blank.
        /// </summary>
        public override bool IsMyResultComplete(string assessmentItemIdentifier, AssessmentResult result)
        {
            if (DisplayType == DisplayTypeOptions.NumberMatch ||
                        DisplayType == DisplayTypeOptions.TextMatch)
            {
                var otherText = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(result,
                    assessmentItemIdentifier,
                    SecondaryResponseIdentifier).FirstOrDefault();
                return !string.IsNullOrWhiteSpace(otherText);
            }

            var choices = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(result,
                assessmentItemIdentifier,
                ResponseIdentifier);

            if (choices.Any(r => r.StartsWith(OTHER_OPTION_PREFIX)))
            {
                var responseText = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(result,
                    assessmentItemIdentifier,
                    SecondaryResponseIdentifier).FirstOrDefault();

                if (string.IsNullOrWhiteSpace(responseText))
                {
                    return false;
                }
            }

            return base.IsMyResultComplete(assessmentItemIdentifier, result);
        }
    }
}
