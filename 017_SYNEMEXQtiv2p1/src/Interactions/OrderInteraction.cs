/*
 * Models an orderInteraction. The constructor requires a shuffle attribute and at least one
 * simpleChoice child, and keeps the choices in a list. DoShuffle reorders that list when shuffling
 * is enabled and returns the new sequence keyed by the response identifier.
 * ApplySequenceToInteraction takes such a sequence and puts the choices into that order. Both
 * methods set ElementsHaveBeenSelectedOrShuffled after reordering. WriteXml copies the source
 * element rather than the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Choices;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.Ims;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;

namespace SYNEMEX.Qtiv2p1.Interactions
{
    [Serializable]
    public class OrderInteraction : BlockInteraction
    {
        public bool Shuffle { get; set; }
        public int? MinChoices { get; set; }
        public int? MaxChoices { get; set; }
        public Orientation Orientation { get; set; }
        public List<SimpleChoice> SimpleChoices { get; set; }
        public ContentPackage ContentPackage { get; set; }

        public OrderInteraction(XmlElement element)
            : this(element,null)
        {
        }

        public OrderInteraction(XmlElement element, ContentPackage contentPackage)
            : base(element)
        {
            if (element.Name != "orderInteraction")
            {
                throw new QtiException("Not a valid order interaction - no interaction found.");
            }
            // The element name, shuffle attribute and choices are checked in that order, so the
            // first missing part decides the message.
            if (!element.HasAttribute("shuffle"))
            {
                // Need a shuffle attribute.
                throw new QtiException("Not a valid order interaction - no shuffle attribute found.");
            }
            var xmlSimpleChoices = element.SelectNodes("qti:simpleChoice", NamespaceManager);
            if (xmlSimpleChoices == null || xmlSimpleChoices.Count < 1)
            {
                // Need at least one simple choice.
                throw new QtiException("Not a valid order interaction - no simple choices found.");
            }

            ContentPackage = contentPackage;

            // Shuffle
            Shuffle = Convert.ToBoolean(element.GetAttribute("shuffle"));

            // Max choices
            MaxChoices = Qti.AttributeGetInt32(element, "maxChoices");

            // Min choices
            MinChoices = Qti.AttributeGetInt32(element, "minChoices");

            // Orientation
            Orientation = Qti.AttributeGetEnum(element, "orientation", Orientation.vertical);

            // Simple choices
            SimpleChoices = new List<SimpleChoice>();
            foreach (var node in xmlSimpleChoices)
            {
                // The cast holds because the nodes were selected by element name.
                SimpleChoices.Add(new SimpleChoice((XmlElement)node));
            }

        }

        public override Dictionary<string, string[]> DoShuffle()
        {
            // Without shuffling, nothing is reordered and no sequence is returned.
            if (!Shuffle)
            {
                return new Dictionary<string, string[]>();
            }

            var newSequence = ShufflableList.Shuffle(SimpleChoices);
            ElementsHaveBeenSelectedOrShuffled = true;

            // With a response identifier of "R1", the result holds one entry whose key is "R1" and
            // whose value is the sequence from ShufflableList.Shuffle.
            return new Dictionary<string, string[]> { { ResponseIdentifier, newSequence} };
        }

        public override void ApplySequenceToInteraction(string interactionResponseResponseId, List<string> choiceSequence)
        {
            // A sequence meant for another interaction is ignored, so callers can offer every
            // stored sequence to every interaction.
            if (ResponseIdentifier != interactionResponseResponseId)
            {
                return;
            }

            if (!Shuffle)
            {
                // This interaction doesn't support resequencing.
                return;
            }

            // Only the count is checked here. Whether the identifiers match the choices is left to
            // PutIntoSpecifiedSequence.
            if (choiceSequence.Count != SimpleChoices.Count)
            {
                throw new QtiException("Could not resequence: requested sequence does not match available choices.");
            }

            ShufflableList.PutIntoSpecifiedSequence(SimpleChoices, choiceSequence);
            ElementsHaveBeenSelectedOrShuffled = true;

        }


        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            // The source element is copied as is, like the item body it belongs to.
            QtiXml.WriteTo(writer);
        }
    }
}
