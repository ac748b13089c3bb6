/*
 * Models one QTI itemResult: the constructor reads it from an itemResult XML element and throws
 * QtiException when the identifier, datestamp or sessionStatus attribute is missing, and WriteXml
 * writes it back as XML. Every response and outcome variable lives in the single ItemVariables
 * list. The get-or-add methods search that list by identifier and, when nothing matches, append a
 * variable built from the item's declaration or from fixed defaults, so later lookups return the
 * same object. Weighted scores are stored as invariant-culture text in one outcome and parsed back
 * to a float, or to null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// The result of one item session: its response and outcome variables, as held in an
    /// assessmentResult.
    /// </summary>
    [Serializable]
    [KnownType(typeof(ItemResult))]
    public class ItemResult : Qti
    {
        /// <summary>
        /// Identifiers of the built-in variables that AddDurationResponse, IncrementNumAttempts and
        /// SetCompletionStatusOutcome create when they are missing.
        /// </summary>
        public const string DURATION_IDENTIFIER = "duration";
        public const string NUM_ATTEMPTS_IDENTIFIER = "numAttempts";
        public const string COMPLETION_STATUS_IDENTIFIER = "completionStatus";
        /// <summary>
        /// The outcome holding the weighted score of the item.
        /// </summary>
        public const string WEIGHTED_SCORE_IDENTIFIER = "SCORE_WEIGHT_";

        public string Identifier { get; set; }
        /// <summary>
        /// Optional; WriteXml writes the sequenceIndex attribute only when this has a value.
        /// </summary>
        public int? SequenceIndex { get; set; }
        public DateTime Datestamp { get; set; }
        public SessionStatus SessionStatus { get; set; }
        public List<ItemVariable> ItemVariables { get; set; }

        public ItemResult()
        {
            // The list starts empty rather than null, so the lookup and get-or-add methods can use
            // it at once.
            ItemVariables = new List<ItemVariable>();
        }

        public ItemResult(XmlElement element)
            : base(element)
        {
            // The element name is checked before any attribute. Each required attribute is then
            // checked in turn, and the first one missing throws.
            if (element.Name != "itemResult")
            {
                throw new QtiException("Not a valid item result - no data found");
            }
            if (!element.HasAttribute("identifier"))
            {
                throw new QtiException("Not a valid item result - no identifier attribute found.");
            }
            Identifier = element.GetAttribute("identifier");

            if (!element.HasAttribute("datestamp"))
            {
                throw new QtiException("Not a valid item result - no datestamp attribute found.");
            }
            Datestamp = AttributeGetDateTime(element, "datestamp");

            if (!element.HasAttribute("sessionStatus"))
            {
                throw new QtiException("Not a valid item result - no session status attribute found.");
            }
            // The parse ignores case. A value that matches no SessionStatus member makes
            // Enum.Parse throw ArgumentException rather than QtiException.
            SessionStatus = (SessionStatus)Enum.Parse(typeof(SessionStatus), element.GetAttribute("sessionStatus"), true);
            SequenceIndex = AttributeGetInt32(element, "sequenceIndex");

            ItemVariables = GetItemVariables(element);
        }

        /// <summary>
        /// The identifier as a Guid, for items whose identifier follows the
        /// <see cref="AssessmentItem.GuidIdentifier"/> form; any other identifier throws FormatException.
        /// </summary>
        public Guid GuidIdentifier
        {
            get
            {
                // The prefix is 26 characters long. For example, the prefix followed by a
                // 32-hex-digit Guid yields that Guid, while any other identifier throws here.
                if (Identifier == null || !Identifier.StartsWith("SYNEMEX.QuestionBuilder.Q."))
                {
                    throw new FormatException("Identifier is in an unknown format");
                }
                try
                {
                    return new Guid(Identifier.Substring(26));
                }
                catch (Exception ex)
                {
                    // A failed Guid parse is rethrown as FormatException with the inner exception
                    // kept, so callers only need to catch one exception type.
                    throw new FormatException("Identifier is in an unknown format: " + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Orders results by SequenceIndex; a result with no index comes first.
        /// </summary>
        public static int CompareSequence(ItemResult x, ItemResult y)
        {
            // Nullable.Compare puts null before any value. For example, null against 2 gives a
            // negative result, and 3 against 1 a positive one, so this suits List.Sort.
            return Nullable.Compare(x.SequenceIndex, y.SequenceIndex);
        }

        public ResponseVariable GetResponseVariable(string identifier)
        {
            // Identifiers are matched exactly and with case; the first match wins, and null means
            // no such variable.
            return ItemVariables.OfType<ResponseVariable>().FirstOrDefault(v => v.Identifier == identifier);
        }

        public OutcomeVariable GetOutcomeVariable(string identifier)
        {
            return ItemVariables.OfType<OutcomeVariable>().FirstOrDefault(v => v.Identifier == identifier);
        }

        /// <summary>
        /// A new variable takes its cardinality and base type from the item's response declaration
        /// (single string when there is none).
        /// </summary>
        public ResponseVariable GetOrAddResponseVariable(AssessmentItem item, string identifier)
        {
            var responseVariable = GetResponseVariable(identifier);
            if (responseVariable == null)
            {
                // An item without response declarations still gets a variable, built from the
                // single string defaults.
                var declaration = item.ResponseDeclarations == null
                    ? null
                    : item.ResponseDeclarations.Find(d => d.Identifier == identifier);
                responseVariable = new ResponseVariable
                {
                    Identifier = identifier,
                    Cardinality = declaration != null ? declaration.Cardinality : Cardinality.single,
                    BaseType = declaration != null ? declaration.BaseType : BaseType.@string
                };
                // Appending the new variable means the next call with the same identifier returns
                // this object instead of creating another.
                ItemVariables.Add(responseVariable);
            }
            return responseVariable;
        }

        /// <summary>
        /// A new variable takes its cardinality, base type and default values from the item's
        /// outcome declaration (single float with no value when there is none).
        /// </summary>
        public OutcomeVariable GetOrAddOutcomeVariable(AssessmentItem item, string identifier)
        {
            var outcomeVariable = GetOutcomeVariable(identifier);
            if (outcomeVariable == null)
            {
                var declaration = item.OutcomeDeclarations == null
                    ? null
                    : item.OutcomeDeclarations.Find(d => d.Identifier == identifier);
                outcomeVariable = declaration != null
                    ? NewOutcomeVariable(declaration)
                    : new OutcomeVariable { Identifier = identifier, Cardinality = Cardinality.single, BaseType = BaseType.@float };
                ItemVariables.Add(outcomeVariable);
            }
            return outcomeVariable;
        }

        /// <summary>
        /// Adds a variable for each outcome the item declares and the result does not hold yet;
        /// outcomes already present keep their values.
        /// </summary>
        public void InitialiseOutcomeVariables(AssessmentItem item)
        {
            if (item.OutcomeDeclarations == null)
            {
                return;
            }
            foreach (var declaration in item.OutcomeDeclarations)
            {
                // Existing outcomes are skipped, so calling this again never resets values already
                // set.
                if (GetOutcomeVariable(declaration.Identifier) == null)
                {
                    ItemVariables.Add(NewOutcomeVariable(declaration));
                }
            }
        }

        /// <summary>
        /// Sets the built-in "duration" response to the given time, in seconds.
        /// </summary>
        public void AddDurationResponse(TimeSpan duration)
        {
            var variable = GetOrAddBuiltInResponseVariable(DURATION_IDENTIFIER, BaseType.duration);
            // The invariant culture fixes the decimal separator. For example, 90.5 seconds is
            // stored as "90.5" whatever the current culture.
            SetSingleCandidateValue(variable, duration.TotalSeconds.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Adds one to the built-in "numAttempts" response, which starts at 0.
        /// </summary>
        public void IncrementNumAttempts()
        {
            var variable = GetOrAddBuiltInResponseVariable(NUM_ATTEMPTS_IDENTIFIER, BaseType.integer);
            var attempts = 0;
            if (variable.CandidateResponse.Values.Count > 0)
            {
                // If parsing fails, attempts stays 0, so unreadable text starts the count again at
                // 1. For example, "2" becomes "3".
                int.TryParse(variable.CandidateResponse.Values[0].Text, out attempts);
            }
            SetSingleCandidateValue(variable, (attempts + 1).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets the built-in "completionStatus" outcome (completed, incomplete, not_attempted or
        /// unknown).
        /// </summary>
        public void SetCompletionStatusOutcome(string completionStatus)
        {
            var variable = GetOutcomeVariable(COMPLETION_STATUS_IDENTIFIER);
            if (variable == null)
            {
                variable = new OutcomeVariable
                {
                    Identifier = COMPLETION_STATUS_IDENTIFIER,
                    Cardinality = Cardinality.single,
                    BaseType = BaseType.identifier
                };
                ItemVariables.Add(variable);
            }
            variable.UpdateSingularValue(completionStatus, false);
        }

        public float? GetWeightedScore(AssessmentItem item)
        {
            // Unlike GetWeightedScoreAfterResponseProcessing, this call adds the outcome when it
            // is missing. Reading the score can therefore change ItemVariables, and it can return
            // the declaration's default value.
            return ParseScore(GetOrAddOutcomeVariable(item, WEIGHTED_SCORE_IDENTIFIER));
        }

        public void SetWeightedScore(AssessmentItem item, float weightedScore)
        {
            // Stored as invariant-culture text, so ParseScore reads it back. For example, 2.5f is
            // stored as "2.5".
            GetOrAddOutcomeVariable(item, WEIGHTED_SCORE_IDENTIFIER).UpdateSingularValue(weightedScore.ToString(CultureInfo.InvariantCulture), false);
        }

        /// <summary>
        /// The weighted score response processing left on this result, or null when there is none.
        /// </summary>
        public float? GetWeightedScoreAfterResponseProcessing()
        {
            // This method never adds a variable, so a result with no weighted-score outcome gives
            // null.
            return ParseScore(GetOutcomeVariable(WEIGHTED_SCORE_IDENTIFIER));
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("itemResult");
            writer.WriteAttributeString("identifier", Identifier);
            if (SequenceIndex.HasValue)
            {
                writer.WriteAttributeString("sequenceIndex", XmlConvert.ToString(SequenceIndex.Value));
            }
            // The "u" format adds Z without converting the time, so local times are converted to
            // UTC first. Utc and Unspecified values are written as they are.
            writer.WriteAttributeString("datestamp", (Datestamp.Kind == DateTimeKind.Local ? Datestamp.ToUniversalTime() : Datestamp).ToString("u"));
            writer.WriteAttributeString("sessionStatus", SessionStatus.ToString());

            // Variables are written inside the itemResult element, in list order.
            foreach (var itemVariable in ItemVariables)
            {
                itemVariable.WriteXml(writer);
            }

            writer.WriteEndElement();
        }

        private static OutcomeVariable NewOutcomeVariable(Declarations.OutcomeDeclaration declaration)
        {
            var outcomeVariable = new OutcomeVariable
            {
                Identifier = declaration.Identifier,
                Cardinality = declaration.Cardinality,
                BaseType = declaration.BaseType
            };
            if (declaration.DefaultValue != null)
            {
                foreach (var value in declaration.DefaultValue.Values)
                {
                    // Each default is copied into a new Value, so later changes to the variable do
                    // not alter the declaration's defaults.
                    outcomeVariable.Values.Add(new Value { BaseType = value.BaseType, Text = value.Text });
                }
            }
            return outcomeVariable;
        }

        private ResponseVariable GetOrAddBuiltInResponseVariable(string identifier, BaseType baseType)
        {
            var variable = GetResponseVariable(identifier);
            if (variable == null)
            {
                variable = new ResponseVariable { Identifier = identifier, Cardinality = Cardinality.single, BaseType = baseType };
                ItemVariables.Add(variable);
            }
            return variable;
        }

        private static void SetSingleCandidateValue(ResponseVariable variable, string text)
        {
            // A new CandidateResponse replaces the old one each time, so any earlier values are
            // dropped rather than added to.
            var candidateResponse = new CandidateResponse();
            candidateResponse.Values.Add(new Value { Text = text });
            variable.CandidateResponse = candidateResponse;
        }

        private static float? ParseScore(OutcomeVariable outcomeVariable)
        {
            float score;
            // Only the first value is read. A missing variable, an empty value list or text that
            // is not a float each give null.
            if (outcomeVariable != null && outcomeVariable.Values.Count > 0 &&
                float.TryParse(outcomeVariable.Values[0].Text, NumberStyles.Float, CultureInfo.InvariantCulture, out score))
            {
                return score;
            }
            return null;
        }
    }
}
