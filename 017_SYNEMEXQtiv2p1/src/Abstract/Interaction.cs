/*
 * Base for interactions: each one requires a responseIdentifier, counts as one interaction,
 * returns itself as its flat list and ignores sequence application. The static helpers check
 * element names against QtiInteractionType and map display types to classes for the body parser,
 * and IsMyResultComplete checks a stored result for this response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    /// <summary>
    /// The abstract class from which all QTI 2.1 interactions may be derived.
    /// </summary>
    [Serializable]
    public abstract class Interaction : BodyElement
    {
        //Occasionally the UI will provide this as a processing hint for the item. 
        public const string LikertType = "LikertRatingMatrix";

        internal Interaction(XmlElement element) : base(element)
        {
            // A missing responseIdentifier is rejected with QtiException, though the base
            // constructor has already parsed the children by then.
            if (!element.HasAttribute("responseIdentifier"))
                throw new QtiException("Not a valid interaction - no response identifier attribute.");

            ResponseIdentifier = element.GetAttribute("responseIdentifier");
        }

        public string ResponseIdentifier { get; set; }
        public bool IsIncomplete { get; set; }

        public override int InteractionCount { get { return 1; } }

        public virtual bool CanBeManuallyMarked {
            get {
                var interactionType = GetType();
                // Compares the exact runtime type, so a subclass of one of these types returns
                // false unless it overrides this property.
                if (interactionType == typeof(ExtendedTextInteraction) ||
                    interactionType == typeof(UploadInteraction) ||
                    interactionType == typeof(CustomChoiceInteraction) ||
                    interactionType == typeof(SignatureInteraction) ||
                    interactionType == typeof(NumericalInteraction) ||
                    interactionType == typeof(RichTextInteraction) ||
                    interactionType == typeof(DateTimeInteraction) ||
                    interactionType == typeof(EmailInteraction)
                ) {
                    return true;
                }
                return false;
            }
        }

        public override List<Interaction> GetInteractionsFlatList() {
            return new List<Interaction> { this };
        }

        public override void ApplySequenceToInteraction(string interactionResponseResponseId, List<string> choiceSequence) {
            //Do nothing, sequences only apply to choice Interactions, which override this function. 
        }

        public virtual bool IsMyResultComplete(string assessmentItemIdentifier, AssessmentResult result) {
            var candidateResponseValues =
                InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(
                    result,
                    assessmentItemIdentifier,
                    ResponseIdentifier);
            // Complete only when at least one value is found and none is null or whitespace: ['a',
            // 'b'] gives true, ['a', ' '] gives false, and a null or empty list gives false.
            if (candidateResponseValues != null && candidateResponseValues.Count > 0) {
                return candidateResponseValues.All(s => !string.IsNullOrWhiteSpace(s));
            }
            return false;
        }

        /// <summary>
        /// An exact, case-sensitive match against the enum names, so 'ChoiceInteraction' is not
        /// recognised while 'choiceInteraction' is.
        /// </summary>
        public static bool IsInteractionNodeName(string nodeName) {
            return Enum.GetNames(typeof(QtiInteractionType)).Where(n => n == nodeName).Count() > 0;
        }

        /// <summary>
        /// Only five display types map to classes; any other value returns null, and the body
        /// parser then creates no interaction.
        /// </summary>
        public static Type GetSYNEMEXDisplayType(QtiInteractionType displayType) {
            switch (displayType) {
                case QtiInteractionType.dropdownInteraction:
                    return typeof(CustomChoiceInteraction);
                case QtiInteractionType.richtextInteraction:
                    return typeof(RichTextInteraction);
                case QtiInteractionType.emailInteraction:
                    return typeof(EmailInteraction);
                case QtiInteractionType.signatureInteraction:
                    return typeof(SignatureInteraction);
                case QtiInteractionType.numericalInteraction:
                    return typeof(NumericalInteraction);
                default:
                    return null;
            }
        }
    }
}
