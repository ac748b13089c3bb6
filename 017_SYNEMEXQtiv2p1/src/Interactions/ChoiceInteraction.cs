#region Using Directives

using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Choices;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1.ResultFinder;

#endregion

namespace SYNEMEX.Qtiv2p1.Interactions
{
    /// <summary>
    /// Produces a list of answers that the user can select from
    /// </summary>
    [Serializable]
    public class ChoiceInteraction : BlockInteraction
    {
        /// <summary>
        /// Gets or sets a value indicating whether [drop down].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [drop down]; otherwise, <c>false</c>.
        /// </value>
        public bool DropDown { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ChoiceInteraction"/> is shuffle.
        /// </summary>
        /// <value>
        ///   <c>true</c> if shuffle; otherwise, <c>false</c>.
        /// </value>
        public bool Shuffle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [multi level].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [multi level]; otherwise, <c>false</c>.
        /// </value>
        public bool MultiLevel { get; set; }

        /// <summary>
        /// Gets or sets the maximum choices.
        /// </summary>
        /// <value>
        /// The maximum choices.
        /// </value>
        public int MaxChoices { get; set; }

        /// <summary>
        /// Gets or sets the minimum choices.
        /// </summary>
        /// <value>
        /// The minimum choices.
        /// </value>
        public int MinChoices { get; set; }

        /// <summary>
        /// Gets or sets the simple choices.
        /// </summary>
        /// <value>
        /// The simple choices.
        /// </value>
        public List<SimpleChoice> SimpleChoices { get; set; }

        /// <summary>
        /// Package the interaction was loaded from; may be null when the one-argument constructor
        /// is used.
        /// </summary>
        public ContentPackage ContentPackage { get; set; }

        /// <summary>
        /// A drop-down whose choice text starts with this character is treated as multi-level.
        /// </summary>
        public static char MultilevelDelimiter = '|';

        /// <summary>
        /// Initializes a new instance of the <see cref="ChoiceInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException">
        /// Not a valid choice interaction - no interaction found.
        /// or
        /// Not a valid choice interaction - no shuffle attribute found.
        /// or
        /// Not a valid choice interaction - no max choices attribute found.
        /// or
        /// Not a valid choice interaction - no simple choices found.
        /// </exception>
        public ChoiceInteraction(XmlElement element)
            : this(element, null)
        {
        }

        public ChoiceInteraction(XmlElement element, ContentPackage contentPackage)
            : base(element)
        {
            //Validate it's a valid choice interaction
            if (element.Name != "choiceInteraction")
                throw new QtiException("Not a valid choice interaction - no interaction found.");
            if (!element.HasAttribute("shuffle"))
                throw new QtiException("Not a valid choice interaction - no shuffle attribute found.");
            if (!element.HasAttribute("maxChoices"))
                throw new QtiException("Not a valid choice interaction - no max choices attribute found.");
            // Children are looked up with the qti prefix, so the element must use the namespace
            // known to NamespaceManager.
            var simpleChoices = element.SelectNodes("qti:" + "simpleChoice", NamespaceManager);
            if (simpleChoices == null || simpleChoices.Count <= 0)
                throw new QtiException("Not a valid choice interaction - no simple choices found.");

            ContentPackage = contentPackage;
            //This may be a drop down
            if (element.HasAttribute("dropdown"))
                DropDown = true;
            else
                DropDown = false;

            // Convert.ToBoolean accepts only "true"/"false" in any case and Convert.ToInt32
            // requires an integer; other values throw FormatException instead of QtiException.
            Shuffle = Convert.ToBoolean(element.GetAttribute("shuffle"));
            MaxChoices = Convert.ToInt32(element.GetAttribute("maxChoices"));
            MinChoices = Qti.AttributeGetInt32(element, "minChoices", 0);

            SimpleChoices = new List<SimpleChoice>();
            foreach (XmlElement simpleChoice in simpleChoices)
            {
                SimpleChoices.Add(new SimpleChoice(simpleChoice));
            }

            SynemexData = true;
            // Computed after SimpleChoices is filled and only for drop-downs; multi-level
            // interactions are never shuffled.
            MultiLevel = DropDown && SimpleChoices.Any(o => o.Text.StartsWith(MultilevelDelimiter.ToString()));
        }

        /// <summary>
        /// Runs only the base constructor with no validation, so a subclass can read choices from a
        /// nested element itself; SimpleChoices stays null until the caller sets it.
        /// </summary>
        public ChoiceInteraction(XmlElement element, bool ignore)
            : base(element)
        { }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter" /> stream to which the object is serialized.</param>
        public override void WriteXml(XmlWriter writer)
        {
            // Writes only identifier, shuffle, display type and prompt; MaxChoices, MinChoices and
            // the choices are not written back, and a null Prompt throws.
            writer.WriteStartElement("choiceInteraction");
            writer.WriteAttributeString("responseIdentifier", ResponseIdentifier);
            writer.WriteAttributeString("shuffle", Shuffle.ToString().ToLower());
            if (DropDown)
                writer.WriteAttributeString("SYNEMEXDisplayType", "dropdown");
            Prompt.WriteXml(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Do Shuffle
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, string[]> DoShuffle()
        {
            // An empty dictionary means no order was fixed for this interaction.
            if (!Shuffle || MultiLevel)
                return new Dictionary<string, string[]>();

            var shuffledIdentifiers = ShufflableList.Shuffle(SimpleChoices).ToArray();
            ElementsHaveBeenSelectedOrShuffled = true;
            return new Dictionary<string, string[]>
            {
                { ResponseIdentifier, shuffledIdentifiers}
            };
        }

        /// <summary>
        /// Apply Sequence
        /// </summary>
        /// <param name="interactionResponseId">The interaction response identifier.</param>
        /// <param name="choiceSequence">The choice sequence.</param>
        /// <exception cref="QtiException">Could not resequence: requested sequence does not match available choices.</exception>
        public override void ApplySequenceToInteraction(string interactionResponseId, List<string> choiceSequence)
        {
            // Several interactions may receive the same call, so each one ignores sequences meant
            // for another response identifier.
            if (ResponseIdentifier != interactionResponseId)
                return;

            //The shuffle flag overrides a sequence.
            if (!Shuffle)
                return;

            // The sequence must name every choice exactly once in count; a shorter or longer list
            // throws instead of reordering only some choices.
            if (choiceSequence.Count != SimpleChoices.Count)
                throw new QtiException(
                    "Could not resequence: requested sequence does not match available choices.");

            SimpleChoices.PutIntoSpecifiedSequence(choiceSequence);
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        /// <summary>
        /// Maximum reachable score: sum of the MaxChoices highest mapped values, e.g. values 1, 3,
        /// 2 with MaxChoices 2 give 3 + 2 = 5; null when there is no mapping.
        /// </summary>
        public double? GetTotalScore(ResponseDeclaration responseDeclaration)
        {
            if (responseDeclaration == null || responseDeclaration.Mapping == null ||
                responseDeclaration.Mapping.MapEntries == null || responseDeclaration.Mapping.MapEntries.Count() == 0)
                return null;
            List<float> mapEntryScores = responseDeclaration.Mapping.MapEntries.Select(mapEntry => (float)mapEntry.MappedValue).ToList();
            if (mapEntryScores.Count == 0)
                return null;
            mapEntryScores.Sort();
            // MaxChoices 0 means unlimited, so every entry is used.
            int numItemsToUse = MaxChoices != 0 && mapEntryScores.Count > MaxChoices ? MaxChoices : mapEntryScores.Count;
            return mapEntryScores.GetRange(mapEntryScores.Count - numItemsToUse, numItemsToUse).Sum();
        }


        /// <summary>
        /// Complete means at least one response, at least MinChoices of them, and none blank.
        /// </summary>
        public override bool IsMyResultComplete(string assessmentItemIdentifier, AssessmentResult result)
        {
            var candidateResponses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(
                result, assessmentItemIdentifier,
                ResponseIdentifier);
            if (candidateResponses == null || candidateResponses.Count == 0)
                return false;
            if (candidateResponses.Count < this.MinChoices)
                return false;
            return candidateResponses.All(s => !string.IsNullOrWhiteSpace(s));
        }
    }
}
