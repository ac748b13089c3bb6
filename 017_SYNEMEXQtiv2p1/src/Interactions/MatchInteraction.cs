/*
 * Builds a match interaction from a QTI matchInteraction element: the first of its two
 * simpleMatchSet children supplies the Source choices and the second supplies the Target choices.
 * A type of group instead makes a placeholder with an empty Source, flagged incomplete, which
 * SetSourceItems can fill later. DoShuffle and ApplySequenceToInteraction share one layout, all
 * Source identifiers followed by all Target identifiers, so a recorded sequence replays in the
 * same order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Choices;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;

namespace SYNEMEX.Qtiv2p1.Interactions
{
    public class MatchInteraction : BlockInteraction
    {
        /// <summary>
        /// Gets or sets a value indicating whether to shuffle.
        /// </summary>
        public bool Shuffle { get; set; }

        /// <summary>
        /// Gets or sets the maximum associations.
        /// </summary>
        public int MaxAssociations { get; set; }

        /// <summary>
        /// Gets or sets the minimum associations.
        /// </summary>
        public int MinAssociations { get; set; }

        /// <summary>
        /// Empty for group placeholders until SetSourceItems runs; LikertInteraction treats these
        /// entries as its rows.
        /// </summary>
        public List<SimpleAssociableChoice> Source { get; set; }

        public List<SimpleAssociableChoice> Target { get; set; }

        /// <summary>
        /// Gets or sets the content package.
        /// </summary>
        public ContentPackage ContentPackage { get; set; }

        /// <summary>
        /// Gets or sets a match subtype
        /// </summary>
        public ExternalDataType? SubType { get; set; }

        /// <summary>
        /// If placeholder type is group. this is relevant.
        /// </summary>
        public bool StudentsOnly { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MatchInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public MatchInteraction(XmlElement element) : this(element, null)
        {
        }
        public MatchInteraction(XmlElement element, ContentPackage contentPackage) : base(element)
        {
            if (element.Name != "matchInteraction")
            {
                throw new QtiException("Not a valid match interaction - no interaction found.");
            }

            // Shuffle is required on both paths; Convert.ToBoolean later accepts only true or
            // false in any letter case and throws FormatException otherwise.
            if (!element.HasAttribute("shuffle"))
            {
                throw new QtiException("Not a valid match interaction - no shuffle attribute found.");
            }

            var matchSets = element.SelectNodes("qti:simpleMatchSet", NamespaceManager);
            // Index 0 is read as the source set and index 1 as the target set, so one set or three
            // sets both fail here.
            if (matchSets == null || matchSets.Count != 2)
            {
                throw new QtiException("Not a valid match interaction - incorrect number of simple match sets found.");
            }

            XmlNodeList source = null;

            // Any type attribute selects the placeholder path. The value is lower-cased, so Group
            // also matches, and any other value throws. On this path source stays null, which
            // leaves Source empty below.
            if (element.HasAttribute("type"))
            {
                // Is Placeholder
                if (Qti.AttributeGetString(element, "type").ToLower() == "group")
                {
                    this.SubType = ExternalDataType.Group;
                    // LikertInteraction copies this flag into its own IsIncomplete.
                    this.IsIncomplete = true;
                    if (element.HasAttribute("studentsOnly"))
                    {
                        var studentsOnlyValue = Qti.AttributeGetBoolean(element, "studentsOnly");
                        // A null result from the helper counts as false, as does a missing
                        // attribute.
                        this.StudentsOnly = studentsOnlyValue.HasValue && studentsOnlyValue.Value;
                    }
                }
                else
                {
                    throw new QtiException("Not a valid placeholder match interaction - unknown type.");
                }
            }
            else
            {
                // Placeholders skip this check, leaving MaxAssociations at 0.
                if (!element.HasAttribute("maxAssociations"))
                {
                    throw new QtiException("Not a valid match interaction - no max associations attribute found.");
                }
                // Non-numeric text throws FormatException, and values beyond the int range throw
                // OverflowException.
                this.MaxAssociations = Convert.ToInt32(element.GetAttribute("maxAssociations"));

                // Only direct simpleAssociableChoice children of the first set count toward the
                // minimum of one.
                source = matchSets[0].SelectNodes("qti:simpleAssociableChoice", NamespaceManager);
                if (source == null || source.Count < 1)
                {
                    throw new QtiException(
                        "Not a valid match interaction - not enough choices in source match set.");
                }
            }

            // Checked on both paths, so a placeholder still needs at least one target choice.
            var target = matchSets[1].SelectNodes("qti:simpleAssociableChoice", NamespaceManager);
            if (target == null || target.Count < 1)
            {
                throw new QtiException("Not a valid match interaction - not enough choices in target match set.");
            }

            this.ContentPackage = contentPackage;

            this.Shuffle = Convert.ToBoolean(element.GetAttribute("shuffle"));
            this.MinAssociations = Qti.AttributeGetInt32(element, "minAssociations", 0);

            this.Source = new List<SimpleAssociableChoice>();
            if (source != null)
            {
                foreach (XmlElement choice in source)
                {
                    this.Source.Add(new SimpleAssociableChoice(choice));
                }
            }

            this.Target = new List<SimpleAssociableChoice>();
            foreach (XmlElement choice in target)
            {
                this.Target.Add(new SimpleAssociableChoice(choice));
            }
        }

        /// <summary>
        /// Replaces Source with a new list, discarding any order applied earlier; the same Random
        /// instance goes to every CreateFromText call.
        /// </summary>
        public void SetSourceItems(List<string> textItems, Random random)
        {
            this.Source = new List<SimpleAssociableChoice>();

            foreach (string text in textItems)
            {
                this.Source.Add(SimpleAssociableChoice.CreateFromText(text, random));
            }
        }

        public string GetSimpleMatchSetXML(List<SimpleAssociableChoice> sourceOrTarget)
        {
            return "";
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
        /// Learners can have choice placement with respect to the given source and target choices.
        /// </summary>
        /// <returns>The shuffled sequence keyed by response identifier.</returns>
        public override Dictionary<string, string[]> DoShuffle()
        {
            // Returns an empty dictionary rather than null when shuffling is off.
            if (!this.Shuffle)
            {
                return new Dictionary<string, string[]>();
            }

            string[] sourceSequence = ShufflableList.Shuffle(Source);
            string[] targetSequence = ShufflableList.Shuffle(Target);

            // Example: 3 source and 2 target choices give 5 identifiers, with sources at indexes 0
            // to 2 and targets at 3 and 4. Each set is shuffled on its own, so no choice moves
            // between sets.
            string[] sequence = new string[sourceSequence.Length + targetSequence.Length];
            sourceSequence.CopyTo(sequence, 0);
            targetSequence.CopyTo(sequence, sourceSequence.Length);

            this.ElementsHaveBeenSelectedOrShuffled = true;
            return new Dictionary<String, string[]>() { { ResponseIdentifier, sequence } };
        }

        public override void ApplySequenceToInteraction(String interactionResponseResponseId, List<String> choiceSequence)
        {
            if (ResponseIdentifier != interactionResponseResponseId)
            {
                return;
            }

            // With shuffling off, the stored order is kept and the sequence is not length-checked.
            if (!this.Shuffle)
            {
                return;
            }
            // Counts come from the current lists, so a sequence recorded after SetSourceItems
            // replays only once Source has been refilled to the same size.
            int nSource = Source.Count;
            int nTarget = Target.Count;

            // With 3 source and 2 target choices, exactly 5 identifiers are needed; 4 or 6 throw
            // before either list changes.
            if (choiceSequence.Count != nSource + nTarget)
            {
                throw new QtiException("Could not resequence: requested sequence does not match available choices.");
            }

            // The first nSource identifiers reorder Source and the rest reorder Target: S2 S1 S3
            // T2 T1 gives Source S2, S1, S3 and Target T2, T1.
            string[] sourceSequence = new string[nSource];
            choiceSequence.CopyTo(0, sourceSequence, 0, nSource);
            ShufflableList.PutIntoSpecifiedSequence<SimpleAssociableChoice>(Source, sourceSequence);

            string[] targetSequence = new string[nTarget];
            choiceSequence.CopyTo(nSource, targetSequence, 0, nTarget);
            ShufflableList.PutIntoSpecifiedSequence<SimpleAssociableChoice>(Target, targetSequence);

            this.ElementsHaveBeenSelectedOrShuffled = true;
        }
    }
}
