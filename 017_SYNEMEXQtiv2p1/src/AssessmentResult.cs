/*
 * Keeps one candidate's QTI result (a context, an optional test result and one result per
 * assessment item), reads it from an assessmentResult XML element and writes it back in the same
 * shape. Submitted answers enter through the two AddSubmittedItemResponse overloads. Each stores
 * the candidate response, then scans the item's response conditions that test isNull on that
 * response, and hands the chosen branch to FollowRulesInResponseCondition. That method turns
 * expressions into score strings and writes them into single-cardinality outcome variables such as
 * SCORE, plus a weighted score. The string "NULL" marks "no score" throughout. A nested assessment
 * result for selection and shuffle is kept as XML text inside an outcome variable of the test
 * result. The candidate total and the maximum total are cached in the non-serialized
 * AssessmentScore.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Qtiv2p1.Expressions;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.ResultFinder;
using System.Text.RegularExpressions;
using System.Web;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ActionModels;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    [KnownType(typeof(AssessmentResult))]
    public class AssessmentResult : Abstract.Qti
    {
        /// <summary>
        /// Required when parsing from XML, and always written first by WriteXml.
        /// </summary>
        public Context Context { get; set; }
        /// <summary>
        /// Optional: it stays null until a parsed testResult element or GetOrAddTestResult supplies
        /// one.
        /// </summary>
        public TestResult TestResult { get; set; }
        /// <summary>
        /// Holds at most one entry per item identifier in practice, because GetItemResult throws
        /// when it finds two with the same identifier.
        /// </summary>
        public List<ItemResult> ItemResults { get; set; }

        /// <summary>
        /// Excluded from binary serialization, so after deserializing it is null until one of the
        /// Calculate methods creates and fills it again.
        /// </summary>
        [NonSerialized]
        protected AssessmentScore _assessmentScore;

        public AssessmentScore AssessmentScore
        {
            get
            {
                return _assessmentScore;
            }
            set
            {
                _assessmentScore = value;
            }
        }


        /// <summary>
        /// Leaves TestResult null, so an empty result holds just a context and no items; the
        /// selection and shuffle seed is built from this state.
        /// </summary>
        public AssessmentResult() : base()
        {
            this.Context = new Context();
            this.ItemResults = new List<ItemResult>();
        }

        /// <summary>
        /// NamespaceManager, taken from the base, resolves the qti prefix used in every query
        /// below, so child elements must be in the namespace it maps.
        /// </summary>
        public AssessmentResult(XmlElement element)
            : base(element)
        {

            // XmlElement.Name is the qualified name, so a root written with a prefix, such as
            // qti:assessmentResult, fails this check.
            if (element.Name != "assessmentResult")
                throw new QtiException("Not a valid assessment result - no data found.");

            var context = element.SelectSingleNode("qti:context", NamespaceManager) as XmlElement;
            if (context == null)
                throw new QtiException("Not a valid assessment result - no context found.");
            this.Context = new Context(context);

            // A missing testResult is allowed and leaves TestResult null rather than empty.
            var testResult = element.SelectSingleNode("qti:testResult", NamespaceManager) as XmlElement;
            if (testResult != null)
            {
                this.TestResult = new TestResult(testResult);
            }

            // Item results are added in document order, and WriteXml later emits them in the same
            // list order.
            var itemResults = element.SelectNodes("qti:itemResult", NamespaceManager);
            this.ItemResults = new List<ItemResult>();
            if (itemResults != null)
                foreach (XmlElement group in itemResults)
                {
                    this.ItemResults.Add(new ItemResult(group));
                }
        }


        /// <summary>
        /// Reading is only supported through the XmlElement constructor; any XmlSerializer-style
        /// read of this type throws.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Emits context, then the test result if present, then each item result, all inside one
        /// assessmentResult element.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("assessmentResult");

            //context
            this.Context.WriteXml(writer);

            //test result (optional)
            if (this.TestResult != null)
            {
                this.TestResult.WriteXml(writer);
            }

            //item results
            foreach (var itemResult in this.ItemResults)
            {
                itemResult.WriteXml(writer);
            }

            writer.WriteEndElement(); //assessmentResult
        }

        /// <summary>
        /// This is the method called when an interaction is made on a form with only one response interaction.
        /// </summary>
        /// <param name="item">The assessment item that has received a candidate response</param>
        /// <param name="responseIdentifier"></param>
        /// <param name="submittedValue"></param>
        /// <param name="submittedAt"></param>
        /// <param name="choiceSequence"></param>
        /// <returns></returns>
        public ItemResult AddSubmittedItemResponse(AssessmentItem item, string responseIdentifier, string submittedValue, DateTime submittedAt, IEnumerable<string> choiceSequence = null)
        {
            // Creating the item result on demand means a first answer to an item needs no earlier
            // setup call.
            var itemResult = GetOrAddItemResult(item);

            // The item is marked as awaiting response processing and stamped with the submission
            // time before any scoring runs.
            itemResult.SessionStatus = SessionStatus.pendingResponseProcessing;
            itemResult.Datestamp = submittedAt;

            // The response variable is created from the item's declaration when absent, so its
            // BaseType and Cardinality come from there.
            var responseVariable = itemResult.GetOrAddResponseVariable(item, responseIdentifier);

            // Find returns null when no interaction uses this identifier; every interaction type
            // check below is then false and no direct scoring runs.
            var interaction = item.GetInteractionsFlatList().Find(i => i.ResponseIdentifier == responseIdentifier);

            // The caller's sequence is copied into a new list. A null sequence keeps whatever
            // order was already stored.
            if (choiceSequence != null)
            {
                responseVariable.ChoiceSequence = new List<string>(choiceSequence);
            }

            // A null submittedValue leaves this response with no values, which is exactly what the
            // isNull conditions further down test for.
            CandidateResponse candidateResponse = new CandidateResponse();
            if (submittedValue != null)
            {
                candidateResponse.Values.Add(new Value() { BaseType = responseVariable.BaseType, Text = submittedValue });

                // For a custom choice interaction, a value on the primary response starting with
                // NONE_ gives the secondary response an empty-string value if it has none, so that
                // variable is no longer empty.
                if (interaction is CustomChoiceInteraction)
                {
                    var secondaryResponseIdentifier = ((CustomChoiceInteraction)interaction).SecondaryResponseIdentifier;

                    if (responseIdentifier != secondaryResponseIdentifier && submittedValue.StartsWith("NONE_"))
                    {
                        // create the 'other' value
                        var exclusiveResponseIdentifier = secondaryResponseIdentifier;

                        var eiiVariable = itemResult.GetOrAddResponseVariable(item, exclusiveResponseIdentifier);

                        // An existing secondary answer is kept; only a missing or empty one gets
                        // the placeholder.
                        if (eiiVariable.CandidateResponse == null || eiiVariable.CandidateResponse.Values == null || eiiVariable.CandidateResponse.Values.Count == 0)
                        {
                            var eiiCandidateResponse = new CandidateResponse();
                            eiiCandidateResponse.Values.Add(new Value { BaseType = eiiVariable.BaseType, Text = "" });
                            eiiVariable.CandidateResponse = eiiCandidateResponse;
                        }
                    }
                }
            }
            // The new response replaces any earlier one as a whole, so a resubmission does not
            // merge with previous values.
            responseVariable.CandidateResponse = candidateResponse;

            //get response declarations
            var rds = item.ResponseDeclarations.Where(r => r.Identifier == responseIdentifier);

            //get response processing
            ResponseProcessing responseProcessing = item.ResponseProcessing;

            //initiate outcome variables
            itemResult.InitialiseOutcomeVariables(item);

            if (rds != null)
            {
                // Records whether any top-level condition tested isNull on this response. If none
                // did, the direct numeric or date-time scoring below runs instead.
                bool foundSetOutcome = false;

                //perform response processing
                if (responseProcessing != null)
                {

                    // Only rules whose exact type is ResponseCondition are examined; subclasses
                    // and other rule kinds are skipped at this level.
                    foreach (IResponseRule rule in responseProcessing.ResponseRules)
                    {
                        if (rule.GetType() == typeof(ResponseCondition))
                        {
                            var responseCondition = rule as ResponseCondition;
                            bool foundChoice = false;
                            bool foundIdentifier = false;

                            // The recognised pattern is responseIf( isNull(variable X) ) where X
                            // is this response identifier; any other condition shape is ignored.
                            if (responseCondition != null && responseCondition.ResponseIf.Expression.GetType() == typeof(ExpIsNull))
                            {
                                var expIsNull = (ExpIsNull)(responseCondition.ResponseIf.Expression);

                                if (expIsNull.Expression.GetType() == typeof(ExpVariable))
                                {
                                    if (((ExpVariable)(expIsNull.Expression)).Identifier == responseIdentifier)
                                    {
                                        foundIdentifier = true;
                                        foundSetOutcome = true;
                                        // The candidate response was built fresh above, so it is
                                        // empty only when submittedValue was null. That picks the
                                        // responseIf branch; otherwise the responseElse branch
                                        // runs.
                                        if (responseVariable.CandidateResponse.Values.Count == 0)
                                            foundChoice = true;

                                    }
                                }
                            }

                            if (foundIdentifier)
                            {
                                if (foundChoice)
                                {
                                    // The cardinality flag tells FollowRulesInResponseCondition
                                    // whether later scores may add to an existing outcome value
                                    // instead of replacing it.
                                    FollowRulesInResponseCondition(item, itemResult, responseCondition.ResponseIf.ResponseRules, submittedValue, responseVariable.Cardinality == Cardinality.multiple);
                                }
                                else
                                {
                                    FollowRulesInResponseCondition(item, itemResult, responseCondition.ResponseElse.ResponseRules, submittedValue, responseVariable.Cardinality == Cardinality.multiple);
                                }
                            }
                        }
                    }
                }

                // The fallback scores numeric and date-time interactions by comparing the answer
                // with their correct value. This only happens in this single-value overload.
                if (!foundSetOutcome || responseProcessing == null)
                {
                    // no response processing so do the input processing
                    //if it is a date time or numerical interaction - then do an input rule
                    if (interaction is DateTimeInteraction)
                    {
                        // Returns the interaction's maximum score as an invariant string on a
                        // match, otherwise "NULL", which is filtered out here.
                        string candidateScore = GetCandidateScoreForDateTimeInteraction(item, submittedValue, interaction);
                        if (!string.IsNullOrEmpty(candidateScore) && candidateScore != "NULL")
                        {
                            DateTimeInteraction dateTimeInteraction = interaction as DateTimeInteraction;
                            if (dateTimeInteraction != null)
                            {
                                if (dateTimeInteraction.CorrectValue.HasValue)
                                {
                                    // add to outcome variable SCORE in 'itemResult' (assessmentResult)
                                    this.AddManualScoreToResult(item, candidateScore, false);
                                }
                            }
                        }
                    }
                    else if (interaction is NumericalInteraction)
                    {
                        string candidateScore = GetCandidateScoreForNumericInteraction(item, submittedValue, interaction);
                        NumericalInteraction numInt = interaction as NumericalInteraction;

                        // A candidate score is written only when the interaction defines a correct
                        // value.
                        if (!string.IsNullOrEmpty(candidateScore) && candidateScore != "NULL" && numInt.CorrectValue != null)
                        {
                            // add to outcome variable SCORE in 'itemResult' (assessmentResult)
                            this.AddManualScoreToResult(item, candidateScore, false);
                        }
                    }
                }
            }

            return itemResult;
        }

        /// <summary>
        /// Awards the interaction's maximum score only when the submitted text equals CorrectValue
        /// exactly. For example, with CorrectValue "3.5", the answer "3.5" scores but "3.50" gives
        /// "NULL", because these are compared as strings.
        /// </summary>
        private string GetCandidateScoreForNumericInteraction(AssessmentItem item, string submittedValue, Abstract.Interaction interaction)
        {
            // Without a maximum score for the interaction there is nothing to award, so the result
            // is "NULL" whatever the answer.
            float? maxScoreForInteraction = item.GetMaxScoreForInteraction(interaction, false);

            if (maxScoreForInteraction != null)
            {
                NumericalInteraction numInt = interaction as NumericalInteraction;

                if (!string.IsNullOrEmpty(numInt.CorrectValue) && submittedValue == numInt.CorrectValue)
                {
                    return maxScoreForInteraction.Value.ToString(CultureInfo.InvariantCulture);
                }
            }
            return "NULL";
        }

        /// <summary>
        /// Parses the answer with DateTime.TryParse under the current culture, then compares only
        /// the parts that the interaction's Format uses. Unparseable text, a missing correct value
        /// or a missing maximum all give "NULL".
        /// </summary>
        private string GetCandidateScoreForDateTimeInteraction(AssessmentItem item, string submittedValue, Abstract.Interaction interaction)
        {
            float? maxScoreForInteraction = item.GetMaxScoreForInteraction(interaction, false);

            DateTimeInteraction dateTimeInteraction = interaction as DateTimeInteraction;
            if (maxScoreForInteraction != null && dateTimeInteraction != null)
            {
                if (dateTimeInteraction.CorrectValue.HasValue)
                {
                    DateTime submittedDateTime;
                    var dateParsed = false;
                    dateParsed = DateTime.TryParse(submittedValue, out submittedDateTime);
                    if (dateParsed)
                    {
                        if (dateTimeInteraction.Format == Enums.DateTimeFormat.date)
                        {
                            // Only the calendar date is compared, each side rendered as a short
                            // date string in the same culture, so the time of day is ignored.
                            if (submittedDateTime.Date.ToShortDateString() == dateTimeInteraction.CorrectValue.Value.Date.ToShortDateString())
                            {
                                return maxScoreForInteraction.Value.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                        else if (dateTimeInteraction.Format == Enums.DateTimeFormat.time)
                        {
                            // TimeSpan "hh" gives hours 00 to 23, so seconds are dropped. For
                            // example, a correct 14:30:59 and an answer of 14:30:00 both render as
                            // "14:30" and match.
                            if (submittedDateTime.TimeOfDay.ToString("hh\\:mm") == dateTimeInteraction.CorrectValue.Value.TimeOfDay.ToString("hh\\:mm"))
                            {
                                return maxScoreForInteraction.Value.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                        else if (dateTimeInteraction.Format == Enums.DateTimeFormat.datetime)
                        {
                            // Both sides use the same format down to the minute, so answers
                            // differing only in seconds match.
                            if (submittedDateTime.ToString("dd/MM/yyyy HH:mm") == dateTimeInteraction.CorrectValue.Value.ToString("dd/MM/yyyy HH:mm"))
                            {
                                return maxScoreForInteraction.Value.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
            }
            return "NULL";
        }


        /// <summary>
        /// This is the method called when an interaction is made on a form with more than one response interaction.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="responseIdentifier"></param>
        /// <param name="submittedValues"></param>
        /// <param name="submittedAt"></param>
        /// <param name="choiceSequence"></param>
        /// <returns></returns>
        public ItemResult AddSubmittedItemResponse(AssessmentItem item, string responseIdentifier, List<string> submittedValues, DateTime submittedAt, IEnumerable<string> choiceSequence = null)
        {
            // Works like the single-value overload, except that each submitted string becomes its
            // own value and the rules run once per value.
            var itemResult = GetOrAddItemResult(item);

            itemResult.SessionStatus = SessionStatus.pendingResponseProcessing;
            itemResult.Datestamp = submittedAt;

            var interaction = item.GetInteractionsFlatList().Find(i => i.ResponseIdentifier == responseIdentifier);

            var responseVariable = itemResult.GetOrAddResponseVariable(item, responseIdentifier);

            if (choiceSequence != null)
            {
                responseVariable.ChoiceSequence = new List<string>(choiceSequence);
            }

            CandidateResponse candidateResponse = new CandidateResponse();
            // A null or empty list leaves the response with no values, so the isNull branch is
            // chosen below.
            if (submittedValues != null && submittedValues.Count > 0)
            {
                foreach (string submittedValue in submittedValues)
                {
                    candidateResponse.Values.Add(new Value() { BaseType = responseVariable.BaseType, Text = submittedValue });
                }

                if (interaction is CustomChoiceInteraction)
                {
                    var exclusiveResponseIdentifier = ((CustomChoiceInteraction)interaction).SecondaryResponseIdentifier;

                    // if responseVariable is not the exclusive one
                    if (responseIdentifier != exclusiveResponseIdentifier)
                    {
                        // and there is an 'other', 'none, 'none of the above' choice
                        if (submittedValues.Any(sv => sv.StartsWith("NONE_")))
                        {

                            var exclusiveVariable = itemResult.GetOrAddResponseVariable(item, exclusiveResponseIdentifier);

                            if (exclusiveVariable.CandidateResponse == null || exclusiveVariable.CandidateResponse.Values == null || exclusiveVariable.CandidateResponse.Values.Count == 0)
                            {
                                var exclusiveCandidateResponse = new CandidateResponse();
                                exclusiveCandidateResponse.Values.Add(new Value { BaseType = exclusiveVariable.BaseType, Text = "" });
                                exclusiveVariable.CandidateResponse = exclusiveCandidateResponse;
                            }
                        }
                    }
                }
            }
            responseVariable.CandidateResponse = candidateResponse;

            //get response declarations
            var rds = item.ResponseDeclarations.Where(r => r.Identifier == responseIdentifier);

            //get response processing
            ResponseProcessing responseProcessing = item.ResponseProcessing;

            //initiate outcome variables
            itemResult.InitialiseOutcomeVariables(item);

            // Without response processing nothing is scored here; this overload has no direct
            // numeric or date-time fallback.
            if (rds != null && responseProcessing != null)
            {
                //perform response processing
                foreach (IResponseRule rule in responseProcessing.ResponseRules)
                {
                    if (rule.GetType() == typeof(ResponseCondition))
                    {
                        var responseCondition = rule as ResponseCondition;

                        bool foundChoice = false;
                        bool foundIdentifier = false;

                        if (responseCondition != null && responseCondition.ResponseIf.Expression.GetType() == typeof(ExpIsNull))
                        {
                            var expIsNull = (ExpIsNull)(responseCondition.ResponseIf.Expression);

                            if (expIsNull.Expression.GetType() == typeof(ExpVariable))
                            {
                                if (((ExpVariable)(expIsNull.Expression)).Identifier == responseIdentifier)
                                {
                                    foundIdentifier = true;
                                    // As in the single overload, an empty response means nothing
                                    // was submitted.
                                    if (responseVariable.CandidateResponse.Values.Count == 0)
                                        foundChoice = true;

                                }
                            }
                        }

                        if (foundIdentifier)
                        {
                            // Rules are applied once per submitted value, and once with null when
                            // nothing was submitted. For example, answers ["A","B"] under a
                            // multiple-cardinality declaration run the else branch twice. The
                            // second run finds SCORE already holding a value, so it takes the
                            // accumulating path.
                            foreach (var submittedValue in (submittedValues != null && submittedValues.Count > 0 ? submittedValues : new List<string> { null }))
                            {
                                if (foundChoice)
                                {
                                    // The empty branch always passes false, so its outcome is
                                    // written in replace mode even for multiple-cardinality
                                    // responses.
                                    FollowRulesInResponseCondition(item, itemResult, responseCondition.ResponseIf.ResponseRules, submittedValue, false);
                                }
                                else
                                {
                                    FollowRulesInResponseCondition(item, itemResult, responseCondition.ResponseElse.ResponseRules, submittedValue, responseVariable.Cardinality == Cardinality.multiple);
                                }
                            }
                        }
                    }
                }
            }
            return itemResult;
        }

        /// <summary>
        /// This is the method called for single and multi cardinality interation types
        /// </summary>
        /// <param name="item"></param>
        /// <param name="itemResult"></param>
        /// <param name="responseRules"></param>
        /// <param name="submittedValue"></param>
        /// <param name="multipleCardinalityResponse"></param>
        private void FollowRulesInResponseCondition(AssessmentItem item, ItemResult itemResult, List<IResponseRule> responseRules, string submittedValue, bool multipleCardinalityResponse)
        {

            // Only direct SetOutcomeValue rules are acted on; nested conditions or other rule
            // types in the branch are skipped.
            foreach (IResponseRule rule in responseRules)
            {
                if (rule.GetType() == typeof(SetOutcomeValue))
                {
                    SetOutcomeValue sov = (SetOutcomeValue)rule;
                    // The score is a string, and may be "NULL" or null depending on the expression
                    // (see the evaluators below).
                    string score = EvaluateSingleCardinalityResponseRuleExpression(sov.Expression, item, submittedValue, itemResult);
                    short? weightingPercentage = null;

                    // Weighting applies only when SCORE is set from a mapResponse expression.
                    bool isMapResponseScore = (sov.Expression is ExpMapResponse) && sov.Identifier == "SCORE";

                    if (isMapResponseScore)
                    {
                        var weightings = item.GetWeightings();

                        if (weightings != null && weightings.Count() > 0)
                        {
                            // The weight is looked up by the first space-separated token of the
                            // answer. For example, the answer "R1 C2" looks for WEIGHT_R1.
                            var responseRowIdentifier = submittedValue.Split(' ')[0];

                            var weightIdentifier = "WEIGHT_" + responseRowIdentifier;
                            var weightVar = weightings?.Where(wd => wd.Identifier == weightIdentifier).FirstOrDefault();
                            var weightingVal = weightVar?.Weight;
                            short val = 0;
                            // A weight that is missing or not a whole number in short range leaves
                            // weightingPercentage null, so no weighted score is written.
                            if (short.TryParse(weightingVal, out val))
                            {
                                weightingPercentage = val;
                            }
                        }
                    }

                    // Null comes from a variable expression that reads an empty response, and then
                    // nothing is written. "NULL" is a non-null string and is stored like any other
                    // score.
                    if (score != null)
                    {
                        var outcomeVariable = itemResult.GetOrAddOutcomeVariable(item, sov.Identifier);
                        // Outcome variables with other cardinalities are left unchanged by these
                        // rules.
                        if (outcomeVariable.Cardinality == Cardinality.single)
                        {
                            // Accumulation needs three things: a multiple-cardinality response, a
                            // non-sum expression, and an outcome that already holds a value. A sum
                            // is excluded because it already covers every value.
                            if (multipleCardinalityResponse && (sov.Expression.GetType() != typeof(ExpSum)) && outcomeVariable.Values.Count > 0)
                            {
                                outcomeVariable.UpdateSingularValue(score, true);

                                if (weightingPercentage != null && weightingPercentage.Value > 0)
                                {
                                    var scoreFloat = 0f;
                                    var scoreParsed = float.TryParse(score, NumberStyles.Float, CultureInfo.InvariantCulture, out scoreFloat);

                                    if (scoreParsed)
                                    {
                                        // The weight is a percentage of the parsed score. For
                                        // example, score "2" at weight 50 gives 1, added to a
                                        // current weighted score of 0.5 to make 1.5.
                                        var newScore = scoreFloat * ((float)weightingPercentage.Value / 100);

                                        var currScore = itemResult.GetWeightedScore(item);

                                        itemResult.SetWeightedScore(item, newScore + (currScore ?? 0));
                                    }
                                }
                            }
                            else
                            {
                                // Replace path: the outcome is overwritten, and the weighted score
                                // is set from this score alone. For example, score "4" at weight
                                // 25 gives a weighted score of 1.
                                outcomeVariable.UpdateSingularValue(score, false);

                                if (weightingPercentage != null && weightingPercentage.Value > 0)
                                {
                                    var scoreFloat = 0f;
                                    var scoreParsed = float.TryParse(score, NumberStyles.Float, CultureInfo.InvariantCulture, out scoreFloat);

                                    if (scoreParsed)
                                    {
                                        var newScore = scoreFloat * ((float)weightingPercentage.Value / 100);

                                        itemResult.SetWeightedScore(item, newScore);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the exact expression type: base value, mapResponse, sum or variable. Any
        /// other expression yields "NULL".
        /// </summary>
        private string EvaluateSingleCardinalityResponseRuleExpression(IExpression expression, AssessmentItem item, string submittedValue, ItemResult itemResult)
        {
            var score = "NULL";

            Type expType = expression.GetType();

            if (expType == typeof(ExpBaseValue))
            {
                score = EvaluateBaseValueExpression((ExpBaseValue)expression);
            }
            else if (expType == typeof(ExpMapResponse))
            {
                score = this.EvaluateMapResponseExpression((ExpMapResponse)expression, item, submittedValue);
            }
            else if (expType == typeof(ExpSum))
            {
                score = this.EvaluateSumExpression((ExpSum)expression, item, submittedValue, itemResult);
            }

            else if (expType == typeof(ExpVariable))
            {
                //we need to find response identifier value

                score = this.EvaluateExpVariableExpression((ExpVariable)expression, item, itemResult);
            }

            return score;
        }

        /// <summary>
        /// Returns the first item variable with a matching identifier. An outcome gives its first
        /// value, or "NULL" if it has none. A response gives its first candidate value, or null if
        /// it has none. Variables of other types with that identifier are passed over.
        /// </summary>
        private string EvaluateExpVariableExpression(ExpVariable varExpression, AssessmentItem item, ItemResult itemResult)
        {
            foreach (ItemVariable itemVar in itemResult.ItemVariables)
            {
                if (itemVar.Identifier == varExpression.Identifier)
                {
                    var t = itemVar.GetType();

                    if (t == typeof(OutcomeVariable))
                    {
                        var outcomeVar = itemVar as OutcomeVariable;
                        if (outcomeVar.Values.Count == 0)
                        {
                            return "NULL";
                        }
                        else
                        {
                            return outcomeVar.Values[0].Text;

                        }
                    }
                    else if (t == typeof(ResponseVariable))
                    {
                        // A missing or empty candidate response gives null.
                        return ((ResponseVariable)itemVar).CandidateResponse == null || ((ResponseVariable)itemVar).CandidateResponse.Values.Count == 0 ? null : ((ResponseVariable)itemVar).CandidateResponse.Values[0].Text;
                    }
                }
            }

            // SCORE may not exist yet. GetOrAddOutcomeVariable creates it, so a reference to SCORE
            // never throws, and an empty SCORE reads as "NULL".
            if (varExpression.Identifier == "SCORE")
            {
                var scoreVar = itemResult.GetOrAddOutcomeVariable(item, "SCORE");
                if (scoreVar.Values.Count == 0)
                {
                    return "NULL";
                }
                else
                {
                    return scoreVar.Values[0].Text;
                }
            }

            // Any other identifier that matches no outcome or response variable stops evaluation
            // with an exception.
            throw new Exception($"Could not evaluate variable {varExpression.Identifier}");
        }

        private string EvaluateSumExpression(SYNEMEX.Qtiv2p1.Expressions.ExpSum exp, AssessmentItem item, string submittedValue, ItemResult itemResult)
        {
            string score;
            //we are summing the question scores together. usually the scores will be one for a correct answer. so the sum variable will incorporate both question scores (for two question)  
            float sum = 0;
            bool sumNull = false;

            foreach (IExpression exp2 in exp.Expressions)
            {
                // Operands are evaluated recursively, so nested sums, mapResponses and variables
                // all contribute.
                var expEvaluated = EvaluateSingleCardinalityResponseRuleExpression(exp2, item, submittedValue, itemResult);

                if (expEvaluated == "NULL")
                {
                    // A missing score counts as zero. For example, operands "1", "NULL" and "0.5"
                    // sum to 1.5 and return "1.5".
                    expEvaluated = "0.00";
                }

                // Parsing is invariant-culture, so operand text must use a dot decimal separator.
                // A null operand, from an empty response variable, makes float.Parse throw.
                sum += float.Parse(expEvaluated, CultureInfo.InvariantCulture);
            }
            if (sumNull)
            {
                score = "NULL";
            }
            else
            {
                score = sum.ToString(CultureInfo.InvariantCulture);
            }
            return score;
        }

        /// <summary>
        /// Maps the answer through each response declaration that shares the expression's
        /// identifier. A later declaration with the same identifier overwrites the score from an
        /// earlier one.
        /// </summary>
        private string EvaluateMapResponseExpression(SYNEMEX.Qtiv2p1.Expressions.ExpMapResponse mapResponseExpression, AssessmentItem item, string submittedValue)
        {
            var score = "NULL";

            var responseDecsWhereTaken = item.ResponseDeclarations.Where(r => r.Identifier == mapResponseExpression.Identifier);

            foreach (var responseDec in responseDecsWhereTaken)
            {
                if (responseDec.Mapping != null)
                {
                    // The score becomes the first entry whose key equals the answer, otherwise the
                    // default. With no entries the loop never runs and the score stays "NULL". For
                    // example, entries A→1 and B→2 with default 0: answer "B" gives "2", and
                    // answer "C" gives "0".
                    foreach (var mapEntry2 in responseDec.Mapping.MapEntries)
                    {
                        if (mapEntry2.MapKey == submittedValue)
                        {
                            score = mapEntry2.MappedValue.ToString(CultureInfo.InvariantCulture);
                            break;
                        }
                        else
                        {
                            score = responseDec.Mapping.DefaultValue.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                }
                else
                {
                    // With no mapping, numeric and date-time interactions are scored by direct
                    // comparison. Any other interaction type keeps the score from before this
                    // declaration.
                    var stringResponseInt = item.GetInteractionsFlatList().Where(i => i.ResponseIdentifier == mapResponseExpression.Identifier)?.FirstOrDefault();
                    if (stringResponseInt != null)
                    {
                        if (stringResponseInt is NumericalInteraction)
                        {
                            score = this.GetCandidateScoreForNumericInteraction(item, submittedValue, stringResponseInt);
                        }
                        else if (stringResponseInt is DateTimeInteraction)
                        {
                            score = this.GetCandidateScoreForDateTimeInteraction(item, submittedValue, stringResponseInt);
                        }
                    }

                }
            }

            return score;
        }


        public ItemResult GetOrAddItemResult(AssessmentItem assessmentItem)
        {
            var itemResult = GetItemResult(assessmentItem);

            if (itemResult == null)
            {
                // A new item result starts in the initial session state, with a zero duration and
                // initialised outcome variables, and is appended to ItemResults.
                itemResult = new ItemResult()
                {
                    Identifier = assessmentItem.Identifier,
                    SessionStatus = SessionStatus.initial
                };

                itemResult.AddDurationResponse(new TimeSpan(0));

                itemResult.InitialiseOutcomeVariables(assessmentItem);

                this.ItemResults.Add(itemResult);
            }

            return itemResult;
        }
        public ItemResult GetItemResult(AssessmentItem assessmentItem)
        {
            return GetItemResult(assessmentItem.Identifier);
        }

        public ItemResult GetItemResult(string assessmentItemIdentifier)
        {
            // Identifiers are matched by exact string equality.
            var itemResults = this.ItemResults.Where(r => r.Identifier == assessmentItemIdentifier);

            var itemResult = itemResults.ToList();
            // Duplicate identifiers throw rather than choosing one; no match returns null.
            if (itemResult.Count() > 1)
            {
                throw new Exception(string.Format("More than one item result found for assessment item '{0}'", assessmentItemIdentifier));
            }
            ItemResult ir1 = null;
            if (itemResult.Count() == 1)
                ir1 = itemResult.ElementAt(0);
            return ir1;
        }

        /// <summary>
        /// This method will make sure that every item that will be shown has a result for it, so we can write it to the file
        /// This is for consistency of results in the results file
        /// </summary>
        /// <param name="assessmentTest"></param>
        public void EnsureResultForEveryAssessmentItem(AssessmentTest assessmentTest)
        {
            // Walks test parts, then sections, then section parts; each section part adds whatever
            // results it needs to this object.
            foreach (var testPart in assessmentTest.TestParts)
            {
                foreach (var assessmentSection in testPart.AssessmentSections)
                {
                    foreach (var sectionPart in assessmentSection.SectionParts)
                    {
                        sectionPart.EnsureResultsInAssessmentResult(this);

                    }
                }

            }
        }

        public void GetOrAddTestResult(DateTime submittedAt)
        {
            // Only the first call creates a test result, and it gets a random GUID identifier.
            if (this.TestResult == null)
            {
                this.TestResult = new TestResult()
                {
                    Identifier = Guid.NewGuid().ToString()
                };
            }

            // The datestamp is overwritten on every call, including when the test result already
            // existed.
            this.TestResult.Datestamp = submittedAt;
        }

        // THE CODE BELOW IS FOR THE SELECTION AND SHUFFLE PROCESS

        internal AssessmentResult GetOrCreateSelectionAndShuffleInnerAssessmentResult()
        {
            // if there is already an SA result, then return it
            return this.GetSelectionAndShuffleInnerAssessmentResult() ?? this.CreateSelectionAndShuffleInnerAssessmentResult();
        }

        /// <summary>
        /// Returns null if there is no test result, no selection-and-shuffle variable, or no value
        /// in it. Otherwise it parses the stored XML into a new object on each call, so changes
        /// only persist through WriteSelectionAndShuffleInnerAssessmentResultValue.
        /// </summary>
        internal AssessmentResult GetSelectionAndShuffleInnerAssessmentResult()
        {
            if (this.TestResult == null)
            {
                return null;
            }

            var saOutcomeVar = GetSelectionAndShuffleInnerOutcomeVariable(this.TestResult);
            if (saOutcomeVar == null)
            {
                return null;
            }

            if (saOutcomeVar.Values.Count == 0)
            {
                return null;
            }

            return GetSelectionAndShuffleInnerResultFromOutcomeVariable(saOutcomeVar);
        }

        private AssessmentResult CreateSelectionAndShuffleInnerAssessmentResult()
        {
            // This also restamps an existing test result with the current UTC time.
            GetOrAddTestResult(DateTime.UtcNow);

            var saOutcomeVar = GetSelectionAndShuffleInnerOutcomeVariable(this.TestResult);
            if (saOutcomeVar == null)
            {
                saOutcomeVar = new OutcomeVariable()
                {
                    BaseType = BaseType.@string,
                    Cardinality = Cardinality.single,
                    Identifier = "selectionAndShuffle",
                    Interpretation = "The result of performing the selection and shuffle rules for the instance of the assessment test presented to the candidate",
                    LongInterpretation = "http://quatanor.com/qtiv2p1/SelectionAndShuffle"
                };

                // The variable is attached to the test result, not to any item result, so it is
                // written inside testResult.
                this.TestResult.ItemVariables.Add(saOutcomeVar);
            }

            if (saOutcomeVar.Values.Count == 0)
            {
                // The seed value is the serialized form of an empty AssessmentResult, which the
                // parse below must accept.
                saOutcomeVar.Values.Add(new Value
                {
                    Text = new AssessmentResult().ToXmlString()
                });
            }

            return GetSelectionAndShuffleInnerResultFromOutcomeVariable(saOutcomeVar);
        }


        /// <parameters>
        ///   <param name="testResult">The test result, as returned from the API.</param>
        /// </parameters>
        /// <summary>
        ///   Gets the Selection and Shuffle assessment result object from within a test result.
        ///   Returns <code>null</code> if no such object can be found or inferred.
        /// </summary>
        private static OutcomeVariable GetSelectionAndShuffleInnerOutcomeVariable(TestResult testResult)
        {
            // Both the identifier and the long interpretation must match; of several matches, the
            // first one in ItemVariables is returned.
            var saOutcomeVariables = testResult.ItemVariables.OfType<OutcomeVariable>()
                .Where(v => v.Identifier == "selectionAndShuffle" &&
                    v.LongInterpretation == "http://quatanor.com/qtiv2p1/SelectionAndShuffle");

            if (saOutcomeVariables.Count() == 0) return null;

            return saOutcomeVariables.ElementAt(0);
        }


        /// <parameters>
        ///   <param name="outcomeVar">The outcome variable containing the SA inner result.</param>
        /// </parameters>
        /// <summary>
        ///   Retrieves and interprets the inner SA result from the outcome variable (created in the item/assessment/test result).
        /// </summary>
        private static AssessmentResult GetSelectionAndShuffleInnerResultFromOutcomeVariable(OutcomeVariable outcomeVar)
        {
            // Any failure to load or parse the stored text is rethrown as a QtiException carrying
            // the variable's XML, with the original as the inner exception.
            try
            {
                var xmlResult = new XmlDocument { InnerXml = outcomeVar.Values[0].Text };
                return new AssessmentResult(xmlResult.DocumentElement);
            }
            catch (Exception e)
            {
                throw new QtiException("Assessment result contains a 'selectionAndShuffle' variable, but the value is not a valid QTI AssessmentResult.", e)
                {
                    QtiXml = outcomeVar.ToXmlString()
                };
            }
        }

        internal void WriteSelectionAndShuffleInnerAssessmentResultValue(AssessmentResult innerResult)
        {
            // Called first so that the test result and the variable exist before the lookup on the
            // next line.
            GetOrCreateSelectionAndShuffleInnerAssessmentResult();
            var saOutcomeVar = GetSelectionAndShuffleInnerOutcomeVariable(this.TestResult);
            var writerSettings = new XmlWriterSettings();
            writerSettings.OmitXmlDeclaration = true;
            // The inner result is serialized without an XML declaration and replaces the stored
            // value in non-accumulating mode.
            saOutcomeVar.UpdateSingularValue(innerResult.ToXmlString(writerSettings), false);
        }

        /// <summary>
        /// Basic value expression evaluation
        /// </summary>
        /// <param name="expBaseValue"></param>
        /// <returns></returns>
        internal string EvaluateBaseValueExpression(ExpBaseValue expBaseValue)
        {
            // The base value's text is returned unchanged, with no check against its base type.
            // For example, a baseValue of "1" scores "1".
            return expBaseValue.Value;
        }



        /// <summary>
        /// This is the method called once all the assessment items are in the assessment result, in order to calculate the marks in the particular result
        /// </summary>
        /// <returns></returns>
        public float CalculateTotalCandidateScore()
        {
            // No exclusions and no weighting.
            return this.CalculateTotalCandidateScoreWithExceptions(null);
        }

        public float CalculateTotalCandidateScore(bool includeWeighting)
        {
            return this.CalculateTotalCandidateScoreWithExceptions(null, includeWeighting);
        }

        public float CalculateTotalCandidateScoreWithExceptions(List<Guid> excludedQuestionIds, bool includeWeighting = false)
        {
            var totalScore = 0f;

            // The total is the sum of each item result's score as found by
            // InteractionResultFinder.
            foreach (var itemResult in ItemResults)
            {
                Guid questId = new Guid();
                try
                {
                    // If reading GuidIdentifier throws, the exception is ignored and the value
                    // from new Guid() is used for the exclusion check.
                    questId = itemResult.GuidIdentifier;
                }
                catch (Exception) { }

                // A null or empty exclusion list includes every item result.
                if ((excludedQuestionIds == null || excludedQuestionIds.Count == 0) || !excludedQuestionIds.Contains(questId))
                {
                    totalScore += InteractionResultFinder.GetCandidateScoreFromAssessmentResult(this, itemResult.Identifier, includeWeighting);
                }
            }

            if (this.AssessmentScore == null)
                this.AssessmentScore = new AssessmentScore();
            // The total is cached on AssessmentScore, which is created here if missing.
            this.AssessmentScore.Score = totalScore;

            return totalScore;
        }


        /// <summary>
        /// This is the method called to calculate the total possible marks in this assignment
        /// </summary>
        /// <param name="assessment"></param>
        /// <returns></returns>
        public double CalculateTotalAssessmentScore(AssessmentTest assessment)
        {
            return CalculateTotalAssessmentScoreWithExceptions(assessment, null, false);
        }

        public double CalculateTotalAssessmentScore(AssessmentTest assessment, bool includeWeightings)
        {
            return CalculateTotalAssessmentScoreWithExceptions(assessment, null, includeWeightings);
        }

        /// <summary>
        /// Sums GetTotalScore for every item in each section's flat item list, skipping excluded
        /// GUIDs as in the candidate total, and caches the result as MaxScore.
        /// </summary>
        public double CalculateTotalAssessmentScoreWithExceptions(AssessmentTest assessment, List<Guid> excludedQuestionIds, bool includeWeightings = false)
        {
            double totalMaxScore = 0;
            foreach (var tp in assessment.TestParts)
            {
                foreach (var section in tp.AssessmentSections)
                {
                    foreach (var ai in section.GetAssessmentItemsFlatList())
                    {
                        Guid questId = new Guid();
                        try
                        {
                            questId = ai.GuidIdentifier;
                        }
                        catch (Exception) { }

                        if ((excludedQuestionIds == null || excludedQuestionIds.Count == 0) || !excludedQuestionIds.Contains(questId))
                        {
                            var maxScore = ai.GetTotalScore(includeWeightings);
                            totalMaxScore += maxScore;
                        }
                    }
                }
            }

            if (this.AssessmentScore == null)
                this.AssessmentScore = new AssessmentScore();
            this.AssessmentScore.MaxScore = totalMaxScore;

            return totalMaxScore;
        }

        /// <summary>
        /// Re-scores the whole result against the test. It first ensures every item has a result,
        /// then resets numeric SCORE values, then replays each stored response through
        /// AddSubmittedItemResponse.
        /// </summary>
        public void DoResponseProcessingAgainstAssessment(AssessmentTest test)
        {
            this.EnsureResultForEveryAssessmentItem(test);

            var allAssessmentItems = test.GetAssessmentItemsFlatList();

            foreach (var assessmentItem in allAssessmentItems)
            {
                var itemResult = this.GetItemResult(assessmentItem.Identifier);
                var scoreVar = itemResult.GetOutcomeVariable("SCORE");
                // Only a SCORE holding real text is reset. An empty or "NULL" score is left as it
                // is.
                if (scoreVar != null && scoreVar.Values != null && scoreVar.Values.Count > 0 && scoreVar.Values[0] != null && !String.IsNullOrEmpty(scoreVar.Values[0].Text) && scoreVar.Values[0].Text != "NULL")
                {
                    // The score is zeroed so that the accumulating paths during replay start from
                    // zero rather than from the old score.
                    scoreVar.Values[0].Text = "0.0";
                    if (assessmentItem.GetWeightings() != null && assessmentItem.GetWeightings().Count() > 0)
                    {
                        itemResult.SetWeightedScore(assessmentItem, 0);
                    }
                }

                foreach (var interaction in assessmentItem.GetInteractionsFlatList())
                {
                    // Replay goes through the item's interactions, so a response variable with no
                    // matching interaction is never re-processed.
                    var responseVariable = itemResult.GetResponseVariable(interaction.ResponseIdentifier);

                    if (responseVariable != null && responseVariable.CandidateResponse != null && responseVariable.CandidateResponse.Values.Count > 0)
                    {
                        // A single value goes to the string overload and several go to the list
                        // overload, even when the declaration has multiple cardinality. The item's
                        // own datestamp is reused, and null keeps the stored choice sequence.
                        if (responseVariable.CandidateResponse.Values.Count == 1)
                        {
                            AddSubmittedItemResponse(assessmentItem, interaction.ResponseIdentifier, responseVariable.CandidateResponse.Values[0].Text, itemResult.Datestamp, null);
                        }
                        else
                        {
                            List<string> submittedValues = responseVariable.CandidateResponse.Values.Select(val => val.Text).ToList();
                            AddSubmittedItemResponse(assessmentItem, interaction.ResponseIdentifier, submittedValues, itemResult.Datestamp, null);
                        }
                    }
                }
            }
        }

        public List<string> GetEmailsForSendingResponse(AssessmentTest test)
        {
            // The HashSet drops repeated addresses; the order of the returned list is not defined.
            var emailStrings = new HashSet<string>();

            var emailFields = test.GetAllEmailInteractionsToSend();
            foreach (var emailInteraction in emailFields)
            {
                // Every item result holding a response for an email interaction is read, and only
                // the first value of each is taken.
                var itemResultsWithInteraction = ItemResults.Where(ir => ir.GetResponseVariable(emailInteraction.ResponseIdentifier) != null);
                foreach (var itemResult in itemResultsWithInteraction)
                {
                    var variable = itemResult.GetResponseVariable(emailInteraction.ResponseIdentifier);
                    var response = variable?.CandidateResponse;
                    var value = response?.Values?.FirstOrDefault();

                    if (value != null)
                    {
                        emailStrings.Add(value.Text);
                    }
                }
            }

            return emailStrings.ToList();
        }

        /// <summary>
        /// This function will check that all the mandatory responses on a test have been made...if we restrict the assessment interaction so no further interaction will be made.
        /// </summary>
        /// <returns></returns>
        public bool CheckAllMandatoryResponsesMade(List<QbBaseAction> questionActions, AssessmentTest assessmentTest)
        {
            // Mandatory questions are the identifiers of the QbMandatoryAction entries among the
            // given actions.
            var mandatoryQuestions = questionActions.Where(qa => qa is QbMandatoryAction).Select(qa => qa.QuestionIdentifier).ToList();

            //no mandatory
            if (mandatoryQuestions.Count == 0)
            {
                return true;
            }

            bool mandatoryMissing = false;
            //mandatory
            foreach (var assessmentItem in assessmentTest.GetAssessmentItemsFlatList().Where(ai => mandatoryQuestions.Contains(ai.Identifier)))
            {
                // Stops at the first mandatory item whose own check says its result is incomplete.
                mandatoryMissing = !assessmentItem.IsMyResultComplete(this);

                if (mandatoryMissing)
                {
                    break;
                }
            }

            return !mandatoryMissing;
        }

        /// <summary>
        /// True for null or for text that is empty once tags are removed and entities decoded. For
        /// example, "&lt;p&gt;&amp;nbsp;&lt;/p&gt;" becomes "&amp;nbsp;" and then a non-breaking
        /// space, which counts as whitespace.
        /// </summary>
        public static bool IsNullOrHtmlWhiteSpace(string htmlString)
        {
            return htmlString == null || string.IsNullOrWhiteSpace(HttpUtility.HtmlDecode(StripHTML(htmlString)));
        }

        public static string StripHTML(string inputString)
        {
            // The lazy pattern removes each span from "<" to the nearest ">", leaving the text
            // between tags. Regex.Replace throws on null input.
            return Regex.Replace(inputString, HTML_TAG_PATTERN, string.Empty);
        }

        private const string HTML_TAG_PATTERN = "<.*?>";

        public void AddManualScoreToResult(AssessmentItem item, string data, bool overrideVar = true)
        {
            // Does nothing when the item has no result yet.
            ItemResult result = this.GetItemResult(item.Identifier);

            if (result != null)
            {
                OutcomeVariable var = result.GetOrAddOutcomeVariable(item, "SCORE");

                // With overrideVar true the existing values are cleared, and the update then runs
                // in non-accumulating mode; with false the values are kept and the update gets
                // true.
                if (var != null & overrideVar == true)
                {
                    var.Values = new List<Value>();
                }

                var.UpdateSingularValue(data, !overrideVar);
            }
        }

        public void AddManualScoreToResult(string qtiElementIdentifier, string data, bool overrideVar = true)
        {
            ItemResult result = this.GetItemResult(qtiElementIdentifier);

            if (result != null)
            {
                // Unlike the item overload, this looks up SCORE without creating it.
                OutcomeVariable var = result.GetOutcomeVariable("SCORE");

                if (var != null & overrideVar == true)
                {
                    var.Values = new List<Value>();
                }

                var.UpdateSingularValue(data, !overrideVar);
            }
        }

    }
}
