using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Choices;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;

namespace SYNEMEX.Qtiv2p1.Interactions
{
    /// <summary>
    /// Inline choice interaction. It requires a shuffle attribute and at least one choice.
    /// </summary>
    [Serializable]
    public class InlineChoiceInteraction : InlineInteraction
    {
        /// <summary>
        /// Gets or sets a value indicating whether to shuffle.
        /// </summary>
        public bool Shuffle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether required.
        /// </summary>
        public bool Required { get; set; }
        
        public List<InlineChoice> InlineChoices { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InlineChoiceInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public InlineChoiceInteraction(XmlElement element) : base(element)
        {
            if (element.Name != "inlineChoiceInteraction")
            {
                throw new QtiException("Not a valid inline choice interaction - no interaction found.");
            }

            if (!element.HasAttribute("shuffle"))
            {
                throw new QtiException("Not a valid inline choice interaction - no shuffle attribute found.");
            }

            var inlineChoices = element.SelectNodes("qti:inlineChoice", NamespaceManager);
            if (inlineChoices == null || inlineChoices.Count <= 0)
            {
                throw new QtiException("Not a valid inline choice interaction - no inline choices found.");
            }

            // Convert.ToBoolean accepts only "True" or "False" in any letter case; "1" throws.
            this.Shuffle = Convert.ToBoolean(element.GetAttribute("shuffle"));
            this.Required = Qti.AttributeGetBoolean(element, "required", false) ;
            this.InlineChoices = new List<InlineChoice>();

            foreach (XmlElement inlinechoice in inlineChoices)
            {
                this.InlineChoices.Add(new InlineChoice(inlinechoice));
            }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <exception cref="NotImplementedException"></exception>
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <exception cref="NotImplementedException"></exception>
        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Learners can have choice placement with respect to the given inline choices.
        /// </summary>
        /// <returns>The shuffled sequence keyed by response identifier.</returns>
        public override Dictionary<string, string[]> DoShuffle()
        {
            if (!this.Shuffle)
            {
                return new Dictionary<string, string[]>();
            }

            // Returns the new choice order as identifiers and marks the interaction as reordered.
            // When shuffle is off, an empty map is returned and the order stays as parsed.
            string[] sequence = ShufflableList.Shuffle(InlineChoices);
            this.ElementsHaveBeenSelectedOrShuffled = true;
            return new Dictionary<String, string[]>() { { ResponseIdentifier, sequence } };
        }

        public override void ApplySequenceToInteraction(String interactionResponseResponseId, List<String> choiceSequence)
        {
            // Sequences meant for other interactions are ignored, so one map can be applied to
            // every interaction.
            if (ResponseIdentifier != interactionResponseResponseId)
            {
                return;
            }

            // When shuffle is off, a stored sequence is ignored even if one is supplied.
            if (!this.Shuffle)
            {
                return;
            }
            // The sequence length must equal the number of choices. For example, 3 choices need
            // exactly 3 identifiers.
            if (choiceSequence.Count != InlineChoices.Count)
            {
                throw new QtiException("Could not resequence: requested sequence does not match available choices.");
            }
            ShufflableList.PutIntoSpecifiedSequence<InlineChoice>(InlineChoices, choiceSequence);
            this.ElementsHaveBeenSelectedOrShuffled = true;
        }

    }
}
