using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.ActionModels;
using SYNEMEX.Qtiv2p1.Choices;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.Interactions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Xml;

namespace SYNEMEX.Qtiv2p1
{
	/// <summary>
	/// The assessmentItem element has an outcomeDeclarations child which should be validated <see cref="OutcomeDeclaration.IsValid"/>
	/// The assessmentItem element has an responseDeclarations child which should be validated <see cref="ResponseDeclaration.IsValid"/>
	/// An assessmentItem has a 'ready for delivery' state - each interaction and the itemBody within the assessmentItem should have the following validation, <see cref="Interaction.IsValid"/>, <see cref="ItemBody.IsValid"/>, <see cref="BlockInteraction.IsValid"/>,
	///   as well as a <see cref="RubricBlock.IsValid"/> and the content (which RECURSIVELY is validated <see cref="ItemInteractionStructure.IsValid"/>?) for each <see cref="RubricBlock"/>,
	///   A response declaration for the item must then set up before being 'ready for delivery'
	/// </summary>
	/// <remarks>
	/// A good example to see how an outcomeProcessing element works is given in [QTIDESIGN]. Notice that it must take place after all responses have been set.
	/// This means that it can only occur in response to certainTestLevelEvents, such as closing a page of items. Enforcement of the partial-order of the items on a page to ensure that scoring can take place within the page is implicit in the definition of outcomeProcessing and the linear item-by-item delivery model. 
	/// This means, for instance, that it is possible to score items that call for scoring while other items that call for an adaptive response would not be scored.
	/// </remarks>
	[Serializable]
	public class AssessmentItem : Qti
	{
		/// <summary>
		/// An outcome variable to be weighted needs to be "WEIGHT_" + (identifier for outcome variable to be weighted)
		/// </summary>
		public const string WEIGHT_PREFIX = "WEIGHT_";
		/// <summary>
		/// This is the path inside of the package parent (either resource, folder, or manifest) where the href links within this item are to be resolved from
		/// </summary>
		public readonly string PackageBaseHrefPath;

		#region Object Properties

		/// <summary>
		/// XML attribute: identifier - A QTI Identifier. 
		/// </summary>
		/// <remarks>
		/// The identifier assigned to the item is designed to be user-readable and should have meaning in its context. 
		/// For example within the organization of a Learning Management System (LMS) or the filenames of a content package. 
		/// It should be unique within the set of items and tests used for a particular purpose.
		/// 
		/// 2. QTI spec doesn't explicitly say it, but it's an XS:ID field
		/// </remarks>
		public string Identifier { get; private set; }

		/// <summary>
		/// XML attribute: title - A displayable string. UTF-8. 255.
		/// </summary>
		/// <remarks>
		/// The title assigned to the assessmentItem is provided as a mechanism for labeling an item in user interfaces. 
		/// The title attribute is intended to be human readable and should be meaningful in the context of the assessmentItem. 
		/// </remarks>
		public string Title { get; set; }

		/// <summary>
		/// XML attribute: label - A displayable string. UTF-8 - 256
		/// </summary>
		/// <remarks>
		/// The optional label attribute may be used to provide an alternative label for presentational purposes. 
		/// It provides a way for assessmentItems to carry a second label that can be used by interoperating systems. 
		/// The label attribute is necessary because the title attribute is already used to provide information about 
		/// an entire assessmentItem that may be of interest to systems other than the system that is directly rendering the item. 
		/// For example, when an item is presented to a candidate, all lifecycle information should be hidden. 
		/// If an item bank uses an item's title attribute to record lifecycle status, then a label attribute could be used 
		/// to provide an alternative label for use in the presentation of an item within the user interface.
		/// </remarks>
		public string Label { get; private set; }

		/// <summary>
		/// XML attribute: xml:lang (Note the 'xml' namespace and this is optional) - A language 
		/// </summary>
		/// <remarks>
		/// The xml:lang attribute specifies the written language used in the description of the assessmentItem. 
		/// 
		/// It may also affect the presentation of the assessmentItem by, for example, controlling the way apostrophes are
		/// rendered. In general such lang-specific transformations are left to the client, or are performed using stylesheets.
		/// 2.1, however suggests that engines SHOULD make some transformations in the interests of quality
		/// http://www.w3.org/TR/xml/#sec-lang-tag
		/// </remarks>
		public string Lang { get; private set; }

		/// <summary>
		/// XML attribute: adaptive - A boolean (required) (True or False).
		/// </summary>
		public bool Adaptive { get; private set; }

		/// <summary>
		/// XML attribute: timeDependent - A boolean (required) (True or False).
		/// </summary>
		/// <remarks>
		/// The timeDependent attribute accepts a value of true if the result of response processing depends on external timing 
		/// information, such as the amount of time taken to respond to the item.
		/// 
		/// If it is false then the item can be treated as timeIndependent.
		/// </remarks>
		public bool TimeDependent { get; private set; }

		/// <summary>
		/// XML attribute: toolName - A string 
		/// </summary>
		public string ToolName { get; private set; }

		/// <summary>
		/// XML attribute: toolVersion - A string (required if toolName is present)
		/// </summary>
		public string ToolVersion { get; private set; }

		/// <summary>
		/// XML element: responseDeclaration
		/// </summary>
		/// <remarks>
		/// These declarations hold declarative information about the processing to be carried out 
		/// when the associated responses are received in various states. Typically this declarative information takes the form of a mapping from 
		/// the candidate's response to a score. The presence of this declarative information does not stand in the way 
		/// of using an rule-based <see cref="ResponseProcessing"/> since its role is to assist interoperation between
		/// items.
		/// </remarks>
		/// <aside>Multiple response declarations, in order to allow for scoring and for setting other response information</aside>
		public List<ResponseDeclaration> ResponseDeclarations { get; set; }

		/// <summary>
		/// XML element: outcomeDeclaration
		/// </summary>
		/// <remarks>
		/// The <see cref="ResponseProcessing"/> element is used by the item author to precisely describe a set of rules that are followed in order to 
		/// carry out response processing. QTI defines one standard set of rules (known as RP-S) that are followed by default and two 
		///  template-based rule sets (known as RP-T1 to T2) that enable the item author to express common transformations. 
		///  In cases where none of the standard rulesets are sufficient an optional custom rule-set may be provided as an extension to QTI. 
		///  On occasion, this provision of customised rules will mean that the item will not be easily interoperable between many systems, 
		///  however, its use may well make the item much more interoperable in the context it is intended to be used.
		/// Primarily because QuestionBuilder always delivers the questions and processes results, this is not really used
		/// at the moment. In the future, we may use this to include certain processing rules
		/// </remarks>
		public List<OutcomeDeclaration> OutcomeDeclarations { get; set; }

		/// <summary>
		/// XML element: templateDeclaration
		/// </summary>
		/// <remarks>
		/// The use of <see cref="ResponseProcessing"/> is signalled by setting the adaptive attribute to true. 
		/// If the response processing is provided as a <see cref="CustomResponseProcessing"/> element then the <see cref="TemplateDeclaration"/> 
		/// elements are used to hold the details of any item template variables that are defined and manipulated within the response processing.
		/// Primarily because QuestionBuilder always delivers the questions and processes results, this is not really used
		/// at the moment. In the future, we may use this to include certain processing rules
		/// </remarks>
		/// <aside>Primarily because QuestionBuilder always delivers the questions and processes results, this is not really used
		/// at the moment. In the future, we may use this to include certain processing rules</aside>
		public List<TemplateDeclaration> TemplateDeclarations { get; private set; }

		/// <summary>
		/// XML element
		/// contains: templateRules and lookuptable
		/// contained in: assessmentItem
		/// </summary>
		/// <remarks>
		/// <see cref="TemplateProcessing"/> rules consists of a strict sequence of rule elements. 
		/// Item variables may be manipulated throughout the processing and the <see cref="ResponseProcessing"/> rule will continue 
		/// processing up until the point where it encounters a exitItem rule.
		/// </remarks>
		public TemplateProcessing TemplateProcessing { get; private set; }

		/// <summary>
		/// XML element: stylesheet
		/// A collection of stylesheets to apply to the itembody?
		/// </summary>
		/// <remarks>
		/// Each stylesheet is applied in turn within the context of the child element to which they belong. 
		/// A stylesheet which is a child of an assessmentItem element applies just to the itemBody element 
		/// and those children that have not been skipped. Therefore, template information can be included in 
		/// the individual child elements of an itemBody that belong to a QTI namespace, but not to block- or inlineInteractions which are eventually transformed.
		/// </remarks>
		public List<Stylesheet> Stylesheets { get; private set; }

		/// <summary>
		/// XML element: itembody <see cref="ItemBody"/>
		/// </summary>
		/// <remarks>
		/// The <see cref="ItemBody"/> element is a container for the main content of the item and provides a context within which a content developer may indicate
		/// how the item is to be presented to the candidate. There is no strict specification as to which baseType each node it validIn, but the XHTML element
		/// expects a prexisting array of n:n blockText elements <see cref="HTML5Element.requiredParent"/>.
		/// 
		/// The <see cref="ItemBody.ItemBodyElements"/> should always have at least one element (usually a blockinteraction, or multiple blockTexts)
		/// </remarks>
		public ItemBody ItemBody { get; set; }

		/// <summary>
		/// XML element: responseProcessing
		/// </summary>
		/// <remarks>
		/// The <see cref="ResponseProcessing"/> element is used by the item author to precisely describe a set of rules that are followed in order to 
		/// carry out response processing. QTI defines one standard set of rules (known as RP-S) that are followed by default and two 
		///  template-based rule sets (known as RP-T1 to T2) that enable the item author to express common transformations. 
		///  In cases where none of the standard rulesets are sufficient an optional custom rule-set may be provided as an extension to QTI. 
		///  On occasion, this provision of customised rules will mean that the item will not be easily interoperable between many systems, 
		///  however, its use may well make the item much more interoperable in the context it is intended to be used.
		/// </remarks>
		public ResponseProcessing ResponseProcessing { get; set; }

		/// <summary>
		/// A collection of <see cref="ModalFeedback"/> elements
		/// </summary>
		/// <remarks>
		/// If the assessmentItem is adaptive and responseProcessing has been set, a modalFeedback element typically should be created
		/// </remarks>
		public List<ModalFeedback> ModalFeedbacks { get; set; }

		/// <summary>
		/// If we're working within a packaged element, what is that particular contentPackage
		/// </summary>
		/// <remarks>
		/// This is used to get the href link to another assessmentItem in the package (IMS allows one question to link to another
		/// in a question set, leveraged a lot for scoring where a question can become dynamically a new question based on the response)
		/// </remarks>
		public ContentPackage ContentPackage { get; private set; }

		/// <summary>
		/// This will be null unless the AssessmentItemRef loads this child up.
		/// </summary>
		public AssessmentItemRef ParentAssessmentItemRef { get; set; }

		/// <summary>
		/// Set both, or just one, of these values as part of the JSON request for the question
		/// </summary>
		/// <remarks>
		/// They are used by the SideBar Editor teacher UI (or some UI like it), and then when the engine is getting the
		/// item to show or score, check these properties and act accordingly
		/// </remarks>
		public QbSuppressionAction QuestionSuppressionAction { get; set; }

		/// <summary>
		/// Set both, or just one, of these values as part of the JSON request for the question
		/// </summary>
		/// <remarks>
		/// Only set if anonymous
		/// 
		/// They are used by the SideBar Editor teacher UI (or some UI like it), and then when the engine is getting the
		/// item to show or score, check these properties and act accordingly
		/// </remarks>
		public QbMandatoryAction QuestionMandatoryAction { get; set; }

		#endregion

		#region Shortcut value properties

		/// <summary>
		/// This checks if any of the interactions in the item require manual marking
		/// </summary>
		/// <remarks>
		/// If the item also has a 0 for <see cref="GetMaxScoreForInteraction"/>, then the interaction doesn't really need
		/// to be manually marked
		/// </remarks>
		public bool RequiresManualMarking
		{
			get
			{
				// Only interactions reachable through the item body are checked, so an item with
				// no ItemBody (the element is optional when reading) fails here.
				var interactions = GetInteractionsFlatList();
				foreach (var interaction in interactions)
				{
					// An interaction that can be manually marked only counts when a maximum score
					// is declared for it; a declared maximum of 0 still counts, because only
					// HasValue is tested.
					if (interaction.CanBeManuallyMarked)
					{
						var maxScore = GetMaxScoreForInteraction(interaction);

						if (maxScore.HasValue)
						{
							return true;
						}
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Helper entry point to check if the items requires manually marking, based on a given user response
		/// </summary>
		/// <param name="result">the result from a candidate's attempt.  If null, we just fall back to RequiresMangualMarking property</param>
		/// <returns></returns>
		public bool RequiresManualMarkingWithResult(AssessmentResult result)
		{
			// With no result, the static answer is used: any manually markable interaction with a
			// declared maximum.
			if(result == null)
			{
				return RequiresManualMarking;
			}

			var requiresManualMarking = false;

			var interactions = GetInteractionsFlatList();
			foreach (var interaction in interactions)
			{
				// The exact type is compared, so subclasses of these interaction types fall
				// through to the general CanBeManuallyMarked branch.
				if(interaction.GetType() == typeof(CustomChoiceInteraction))
				{
					// For custom choice interactions the answer depends on what the candidate
					// picked, so the result, the item identifier and the outcome declarations are
					// handed over.
					requiresManualMarking = ((CustomChoiceInteraction)interaction).RequiresManualMarkingFromResult(result, Identifier, OutcomeDeclarations);
				}
				else if(interaction.GetType() == typeof(DateTimeInteraction))
				{
					var dateTimeInteraction = (DateTimeInteraction)interaction;

					// A date-time interaction with no correct value cannot be auto-scored, so it
					// needs marking when a maximum is declared, whatever CanBeManuallyMarked says.
					if(!dateTimeInteraction.CorrectValue.HasValue)
					{
						var maxScore = GetMaxScoreForInteraction(interaction);

						if (maxScore.HasValue)
						{
							requiresManualMarking = true;
						}
					}
				}
				else if (interaction.GetType() == typeof(NumericalInteraction))
				{
					var numericalInteraction = (NumericalInteraction)interaction;

					// As with date-time: no correct value plus a declared maximum means a teacher
					// has to mark it.
					if (numericalInteraction.CorrectValue == null)
					{
						var maxScore = GetMaxScoreForInteraction(interaction);

						if (maxScore.HasValue)
						{
							requiresManualMarking = true;
						}
					}
				}
				else
				{
					if (interaction.CanBeManuallyMarked)
					{
						var maxScore = GetMaxScoreForInteraction(interaction);

						if (maxScore.HasValue)
						{
							requiresManualMarking = true;
						}
					}
				}

				// The flag is never reset, so the first interaction that sets it ends the loop and
				// decides the result.
				if(requiresManualMarking)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Return this identifier as a typed Guid, instead of the string value
		/// </summary>
		public Guid GuidIdentifier
		{
			get
			{
				Guid guidIdentifier;
				// The guid is what follows the 26-character prefix.
				if (Identifier.StartsWith("SYNEMEX.QuestionBuilder.Q."))
				{
					try
					{
						// The Guid constructor throws on a badly formed string; that error is
						// rewrapped as a FormatException that keeps the original as its inner
						// exception.
						guidIdentifier = new Guid(Identifier.Substring(26));
					}

					catch (Exception ex)
					{
						throw new FormatException("Identifier is in an unknown format: " + ex.Message, ex);
					}
				}

				else
				{
					// Any identifier without the expected prefix is rejected, so GuidIdentifier
					// must not be read for items from other tools.
					throw new FormatException("Identifier is in an unknown format");
				}

				return guidIdentifier;
			}
		}

		#endregion

		/// <summary>
		/// To construct a (deep) clone of this assessment item
		/// </summary>
		internal AssessmentItem() { }

		#region ctor

		public AssessmentItem(XmlElement element) : this(element, null, string.Empty) { }
		
		public AssessmentItem(XmlElement element, ContentPackage contentPackage, string basePathInPackage) : base(element)
		{
			// Name is compared with no prefix, so a prefixed element such as "qti:assessmentItem"
			// is rejected.
			if (element.Name != "assessmentItem")
			{
				throw new QtiException("Not a valid assessment item - no data found."); 
			}

			if (!element.HasAttribute("identifier"))
			{
				throw new QtiException("Not a valid assessment item - no identifier attribute found.");
			}

			Identifier = element.GetAttribute("identifier");

			if (!element.HasAttribute("title"))
			{
				throw new QtiException("Not a valid assessment item - no title attribute found.");
			}

			Title = element.GetAttribute("title");

			// The attribute must be present, even though AttributeGetBoolean is given a default of
			// false; the default only matters for values it cannot parse.
			if (!element.HasAttribute("adaptive"))
			{
				throw new QtiException("Not a valid assessment item - no adaptive attribute found.");
			}

			Adaptive = AttributeGetBoolean(element, "adaptive", false);

			if (!element.HasAttribute("timeDependent"))
			{
				throw new QtiException("Not a valid assessment item - no time dependent attribute found.");
			}

			TimeDependent = AttributeGetBoolean(element, "timeDependent", false);

			//In QB, this is an always'n'all element as we always deliver these assessmentItems and
			//the backside is checking all assessmentItems are valid as it receives them
			var itemBodyNode = element.SelectSingleNode("qti:itemBody", NamespaceManager);
			// ItemBody stays null when the element is missing, and the members that go through
			// ItemBody (shuffle, interaction lists, WriteXml) then fail.
			if(itemBodyNode != null)
			{
				// The package is passed straight to the item body here, before the ContentPackage
				// property is assigned below.
				ItemBody = new ItemBody(itemBodyNode as XmlElement, contentPackage);
			}

			ContentPackage = contentPackage;
			Label = AttributeGetString(element, "label");
			Lang = AttributeGetString(element, "xml:lang");
			ToolName = AttributeGetString(element, "toolName");
			ToolVersion = AttributeGetString(element, "toolVersion");
			ResponseDeclarations = GetResponseDeclarations(element);
			OutcomeDeclarations = GetOutcomeDeclarations(element);
			TemplateDeclarations = GetTemplateDeclarations(element);
			TemplateProcessing = GetTemplateProcessing(element);
			Stylesheets = GetStylesheets(element);
			ResponseProcessing = GetResponseProcessing(element);
			ModalFeedbacks = GetModalFeedbacks(element);
			PackageBaseHrefPath = basePathInPackage;
		}

		#endregion

		/// <summary>
		/// Check all interactions that have a shuffle property set - get an array of their current indexes (starting at zero) and then specify a new
		/// sequence of indexes randomly 
		/// </summary>
		public Dictionary<string, string[]> DoShuffle()
		{
			// Keys come from ItemBody.DoShuffle; Dictionary.Add throws if the same key comes back
			// twice.
			var shuffleActions = ItemBody.DoShuffle();
			var shuffleMaps = new Dictionary<string, string[]>();

			foreach (var actionItem in shuffleActions)
			{
				shuffleMaps.Add(actionItem.Key, actionItem.Value);
			}

			// The flag is set even when nothing was shuffled, marking the item as already
			// permuted.
			ElementsHaveBeenSelectedOrShuffled = true;

			return shuffleMaps;
		}

		/// <summary>
		/// Get the interaction used for reporting up inside the item
		/// </summary>
		/// <returns></returns>
		public Interaction GetReportableInteraction()
		{
			return ItemBody.GetReportableInteraction();
		}

		/// <summary>
		/// Return a list of all Interaction objects found within the ItemBody for this particular item.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// ItemBody inside of AssessmentItems are the only containers of Interaction objects
		/// </remarks>
		public List<Interaction> GetInteractionsFlatList()
		{
			return ItemBody.GetInteractionsFlatList();
		}

		/// <summary>
		/// Will check if this item section has received a SAN that is complete for this item, or if all elements have data
		/// (done through each interaction)
		/// </summary>
		/// <param name="assessmentResult"></param>
		public bool IsMyResultComplete(AssessmentResult assessmentResult)
		{
			if(assessmentResult == null)
			{
				return false;
			}

			var isIncomplete = false;

			foreach (var interaction in GetInteractionsFlatList())
			{
				if(!interaction.IsMyResultComplete(Identifier, assessmentResult))
				{
					isIncomplete = true;
					break;
				}
			}

			return !isIncomplete;
		}

		/// <summary>
		/// Get the email interactions within the item body that are to be sent
		/// </summary>
		/// <returns></returns>
		public IEnumerable<EmailInteraction> GetEmailInteractionsToSend()
		{
			return ItemBody.GetEmailInteractionsToSend();
		}

		/// <summary>
		/// Set a specific permutation of choices in the interaction
		/// </summary>
		/// <param name="interactionId"></param>
		/// <param name="choiceSequence"></param>
		public void ApplySequenceToInteraction(string interactionId, List<string> choiceSequence)
		{
			ItemBody.ApplySequenceToInteraction(interactionId, choiceSequence);
			// An explicit sequence counts as a shuffle, so the item is marked the same way
			// DoShuffle marks it.
			ElementsHaveBeenSelectedOrShuffled = true;
		}

		/// <summary>
		/// For a given interaction, get the normal maximum of its SCORE_ outcome declaration, or null if there is none
		/// </summary>
		/// <param name="interactionId"></param>
		/// <returns></returns>
		[Obsolete("Not accurate for CustomChoice interactions.  Use overload with interaction parameter instead.")]
		public float? GetMaxScoreForInteraction(string interactionId)
		{
			if (OutcomeDeclarations == null) return null;

			// Score outcomes follow the "SCORE_" + response identifier rule; for example response
			// "RESPONSE_1" is looked up as "SCORE_RESPONSE_1".
			var scoreDeclaration = OutcomeDeclarations.Find(outcomeDec => outcomeDec.Identifier == "SCORE_" + interactionId);

			if(scoreDeclaration != null)
			{
				if(scoreDeclaration.NormalMaximum != null)
				{
					return scoreDeclaration.NormalMaximum == null ? null : (float?)scoreDeclaration.NormalMaximum;
				}
			}

			return null;
		}

		/// <summary>
		/// For a given interaction, get the maximum score, or null if none is declared
		/// </summary>
		/// <param name="interactionForScore"></param>
		/// <returns></returns>
		public float? GetMaxScoreForInteraction(Interaction interactionForScore, bool forMarkingDropDown = false)
		{
			//Deal with CustomChoiceInteractions first
			if(interactionForScore.GetType() == typeof(CustomChoiceInteraction))
			{
				// The marking drop-down needs only the manually marked share of a custom choice
				// interaction, while the other callers need its full total.
				var maxScore = forMarkingDropDown ? 
					(float?)((CustomChoiceInteraction)interactionForScore).GetManualScore(ResponseDeclarations, OutcomeDeclarations) :
					(float?)((CustomChoiceInteraction)interactionForScore).GetTotalScore(ResponseDeclarations, OutcomeDeclarations);
				return maxScore == null ? null : (float?)maxScore;
			}

			else if(interactionForScore.GetType() == typeof(ChoiceInteraction))
			{
				// When no response declaration matches, null is passed on to
				// ChoiceInteraction.GetTotalScore. A null ResponseDeclarations list throws here.
				var maxScore = ((ChoiceInteraction)interactionForScore)
					.GetTotalScore(ResponseDeclarations.Where(rd => rd.Identifier == interactionForScore.ResponseIdentifier).FirstOrDefault());
					
				return maxScore == null ? null : (float?)maxScore;
			}
			

			// All other interaction types fall back to the SCORE_ outcome's normal maximum.
			return GetMaxScoreForInteraction(interactionForScore.ResponseIdentifier);
		}

		/// <summary>
		/// Loops through all manually marked interactions, and gets the max score on each interaction, and
		/// returns the sum of all of those scores
		/// </summary>
		/// <returns></returns>
		public float? GetMaxScoreForAllManuallyMarkedInteractions()
		{
			// Null means no manually markable interaction declared a maximum; 0 means some did and
			// they add up to zero.
			float? maxScoreOnManualInteractions = null;

			foreach (var interaction in GetInteractionsFlatList())
			{
				if(interaction.CanBeManuallyMarked)
				{
					var maxScore = GetMaxScoreForInteraction(interaction, true);
					if (maxScore.HasValue)
					{
						// Null is the empty sum, so the first declared maximum replaces it; for
						// example maxima 2 and 3 give 5, and none gives null.
						maxScoreOnManualInteractions = maxScoreOnManualInteractions == null ?
							maxScore.Value : maxScoreOnManualInteractions + maxScore.Value;
					}
				}
			}

			return maxScoreOnManualInteractions;
		}

		/// <summary>
		/// Get the maxManualScore based on the interaction types and the responses the actual response. This became necessary with NR2.0.1 after
		/// questions with custom choice interactions were added.
		/// </summary>
		/// <param name="ar"></param>
		/// <returns></returns>
		public float? GetMaxManuallyMarkedScoreWithResult(AssessmentResult ar)
		{
			float? maxScoreOnManualInteractions = null;

			foreach (var interaction in GetInteractionsFlatList())
			{
				if (interaction.CanBeManuallyMarked)
				{
					float? maxScore;
					// Unlike the sum without a result, custom choice interactions here are scored
					// against the candidate's actual answers.
					if (interaction is CustomChoiceInteraction)
					{
						maxScore = ((CustomChoiceInteraction)interaction).GetManualScore(ResponseDeclarations, OutcomeDeclarations, ar, Identifier);
					}
					else
					{
						maxScore = GetMaxScoreForInteraction(interaction, true);
					}
					if (maxScore.HasValue)
					{
						maxScoreOnManualInteractions = maxScoreOnManualInteractions == null ?
							maxScore.Value : maxScoreOnManualInteractions + maxScore.Value;
					}
				}
			}

			return maxScoreOnManualInteractions;
		}

		/// <summary>
		/// For a given interaction, locate the correct score given the actual choice the candidate
		/// is opting for
		/// </summary>
		/// <param name="interaction"></param>
		/// <param name="selectedOptionId"></param>
		/// <returns></returns>
		public double GetScoreForInteractionChoice(Interaction interaction, string selectedOptionId)
		{
			const double DEFAULT_SCORE = 0;

			// Every missing piece along the way (option, interaction, declaration, mapping,
			// entries, key) gives 0 rather than an error.
			if (string.IsNullOrEmpty(selectedOptionId)) return DEFAULT_SCORE;
			if (interaction == null) return DEFAULT_SCORE;
			if (ResponseDeclarations == null) return DEFAULT_SCORE;

			var scoreDeclaration = ResponseDeclarations.FirstOrDefault(a => a.Identifier == interaction.ResponseIdentifier);
			if (scoreDeclaration == null) return DEFAULT_SCORE;

			if (scoreDeclaration.Mapping == null) return DEFAULT_SCORE;

			if (scoreDeclaration.Mapping.MapEntries == null) return DEFAULT_SCORE;

			// The first entry with a matching key wins; later duplicates of the same key are
			// ignored.
			var score = scoreDeclaration.Mapping.MapEntries.FirstOrDefault(a => a.MapKey == selectedOptionId);

			if (score != null)
			{
				return score.MappedValue;
			}

			return DEFAULT_SCORE;
		}

		/// <summary>
		/// For a given interaction, locate the correct score given the actual choice the candidate
		/// is opting for, and changes its score.  If a score doesn't exist, the interaction will be created
		/// and the scoring mechanism will be added to the item.
		/// </summary>
		/// <param name="interaction"></param>
		/// <param name="selectedOptionId"></param>
		/// <param name="newScore"></param>
		public void ChangeScoreForInteractionChoice(Interaction interaction, string selectedOptionId, double newScore)
		{
			// Nothing is created when the declaration list itself is null, so the change is
			// quietly dropped.
			if (ResponseDeclarations == null) return;

			var scoreDeclaration = ResponseDeclarations.FirstOrDefault(a => a.Identifier == interaction.ResponseIdentifier);

			//Add it if it doesn't exist
			if(scoreDeclaration == null)
			{
				XmlDocument xmlDoc = new XmlDocument();
				// The option id and score are put into the XML by string formatting, so quotes or
				// angle brackets in the id break parsing. A choice interaction that allows more
				// than one choice gets a multiple response.
				xmlDoc.LoadXml(string.Format(CultureInfo.InvariantCulture, "<responseDeclaration identifier=\"{2}\" cardinality=\"{3}\" baseType=\"identifier\"><mapping defaultValue=\"0\"><mapEntry mapKey=\"{0}\" mappedValue=\"{1}\"></mapEntry></mapping></responseDeclaration>", selectedOptionId, newScore, interaction.ResponseIdentifier,
					interaction is ChoiceInteraction && ((ChoiceInteraction)interaction).MaxChoices != 1 ? Cardinality.multiple : Cardinality.single));
				scoreDeclaration = new ResponseDeclaration(xmlDoc.DocumentElement);
				ResponseDeclarations.Add(scoreDeclaration);
			}

			if (scoreDeclaration.Mapping == null)
			{
				XmlDocument xmlDoc = new XmlDocument();
				// A newly built mapping already has the entry for this option, so the lookup below
				// finds it and sets the same score again.
				xmlDoc.LoadXml(string.Format(CultureInfo.InvariantCulture, "<mapping defaultValue=\"0\"><mapEntry mapKey=\"{0}\" mappedValue=\"{1}\"></mapEntry></mapping>", selectedOptionId, newScore));
				XmlElement mapping = xmlDoc.DocumentElement;
				scoreDeclaration.Mapping = new Mapping(mapping);
			}

			var score = scoreDeclaration.Mapping.MapEntries.FirstOrDefault(a => a.MapKey == selectedOptionId);

			if(score == null)
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(string.Format(CultureInfo.InvariantCulture, "<mapEntry mapKey=\"{0}\" mappedValue=\"{1}\"></mapEntry>", selectedOptionId, newScore));
				score = new MapEntry(xmlDoc.DocumentElement);
				scoreDeclaration.Mapping.MapEntries.Add(score);
			}
			else
			{
				// An entry that already exists is changed in place; otherwise one is added, so
				// each option keeps a single entry.
				score.MappedValue = newScore;
			}
		}

		/// <summary>
		/// Get the total possible mark from the item definition.  Complex markings with multipliers will need to specify this
		/// </summary>
		/// <returns></returns>
		public double GetTotalScore()
		{
			return GetTotalScore(false);
		}

		/// <summary>
		/// Get the total possible mark from the item definition.  Complex markings with multipliers will need to specify this
		/// </summary>
		public double GetTotalScore(bool includeWeighting)
		{
			double totalScore = 0;

			if (ResponseDeclarations != null)
			{
				foreach (var responseDeclaration in ResponseDeclarations)
				{
					double itemsScore = 0;
					// The flat interaction list is rebuilt for every declaration. Declarations
					// that no interaction uses add 0.
					var interaction = GetInteractionsFlatList().Find(i => i.ResponseIdentifier == responseDeclaration.Identifier);
					if (interaction != null)
					{
						// Custom choice, date-time and numerical interactions always use the
						// declared maximum when there is one, even when they are not manually
						// markable.
						if ((interaction.CanBeManuallyMarked || interaction.GetType() == typeof(CustomChoiceInteraction) ||
							interaction.GetType() == typeof(DateTimeInteraction) || interaction.GetType() == typeof(NumericalInteraction)) &&
							GetMaxScoreForInteraction(interaction).HasValue)
						{
							// GetMaxScoreForInteraction is called again here to read the value
							// that the condition above just checked.
							itemsScore = GetMaxScoreForInteraction(interaction).Value;
						}
						else if (!interaction.CanBeManuallyMarked && responseDeclaration.Mapping != null) //If it's a custom interaction, only GetMaxScoreForInteraction() will return true max score
						{
							if (interaction.GetType() == typeof(ChoiceInteraction))
							{
								var temp = ((ChoiceInteraction)interaction).GetTotalScore(responseDeclaration);
								if (!temp.HasValue)
								{
									// A choice interaction with no computable total adds nothing;
									// continue just skips adding its 0.
									continue;
								}

								itemsScore = temp.Value;
							}
							else if (interaction.GetType() == typeof(LikertInteraction))
							{
								var weightings = GetWeightings();
								var lik = (LikertInteraction)interaction;

								// Weightings are used only when asked for and when at least one
								// WEIGHT_ outcome exists; otherwise the plain Likert total is
								// used.
								if(!includeWeighting || weightings == null || weightings.Count() == 0)
								{
									itemsScore = lik.GetTotalScore(responseDeclaration);
								}
								else
								{
									itemsScore = lik.GetTotalScore(responseDeclaration, weightings);
								}
								
							}
							
						}
					}
					totalScore += itemsScore;
				}
			}

			return totalScore;
		}

		/// <summary>
		/// This checks if the interactions in the item can requiure manual markign AND also checks if the item score is greater than 0 (a false positive needs
		/// to be eliminated as it doesn't truly require marking) AND also checks the max manually scorable score
		/// </summary>
		/// <remarks>
		/// If the item also has a 0 for <see cref="GetMaxScoreForInteraction"/>, then the interaction doesn't really need
		/// to be manually marked
		/// </remarks>
		public bool HasInteractionsRequiringMarking()
		{
			var maxScorableScore = GetMaxScoreForAllManuallyMarkedInteractions();
			var requiresManualMarking = RequiresManualMarking; //This contains a fallback option to use max scores to declare manual needed
			var totalScore = GetTotalScore();

			// All three checks must pass: a manual maximum above 0, a manually markable
			// interaction with a declared maximum, and an item total above 0. This weeds out items
			// with nothing to mark.
			if(maxScorableScore != null && maxScorableScore.Value > 0 && requiresManualMarking && totalScore > 0)
			{
				return true;
			}

			return false;
		}

		/* ********************
		 * Serialising objects
		 *  ******************** */

		public override void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("assessmentItem", "http://www.imsglobal.org/xsd/imsqti_v2p1");
			// The xsi prefix is declared before schemaLocation is written, so the writer can reuse
			// it instead of making up a prefix.
			writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
			writer.WriteAttributeString("schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", "http://www.imsglobal.org/xsd/imsqti_v2p1 http://www.imsglobal.org/xsd/imsqti_v2p1.xsd");
			writer.WriteAttributeString("identifier", Identifier);
			writer.WriteAttributeString("title", Title);
			if (!string.IsNullOrEmpty(Label))
			{
				writer.WriteAttributeString("label", Label);
			}
			if (!string.IsNullOrEmpty(Lang))
			{
				writer.WriteAttributeString("xml", "lang", null, Lang);
			}
			writer.WriteAttributeString("adaptive", Adaptive.ToString().ToLower());
			writer.WriteAttributeString("timeDependent", TimeDependent.ToString().ToLower());
			if (!string.IsNullOrEmpty(ToolName))
			{
				writer.WriteAttributeString("toolName", ToolName);
			}
			if (!string.IsNullOrEmpty(ToolVersion))
			{
				writer.WriteAttributeString("toolVersion", ToolVersion);
			}

			// Children follow the QTI 2.1 order.
			if (ResponseDeclarations != null)
			{
				foreach (var rd in ResponseDeclarations)
				{
					rd.WriteXml(writer);
				}
			}

			if (OutcomeDeclarations != null)
			{
				foreach (var rd in OutcomeDeclarations)
				{
					rd.WriteXml(writer);
				}
			}

			if (TemplateDeclarations != null)
			{
				foreach (var td in TemplateDeclarations)
				{
					td.WriteXml(writer);
				}
			}

			if (TemplateProcessing != null)
			{
				TemplateProcessing.WriteXml(writer);
			}

			if (Stylesheets != null)
			{
				foreach (var stylesheet in Stylesheets)
				{
					stylesheet.WriteXml(writer);
				}
			}

			this.ItemBody.WriteXml(writer);

			if(ResponseProcessing != null)
			{
				ResponseProcessing.WriteXml(writer);
			}

			if (ModalFeedbacks != null)
			{
				foreach (var modalFeedback in ModalFeedbacks)
				{
					modalFeedback.WriteXml(writer);
				}
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Return outcome variables whose identifiers start with the WEIGHT_ prefix
		/// </summary>
		/// <returns></returns>
		internal List<OutcomeDeclaration> GetWeightings()
		{
			if(OutcomeDeclarations != null)
			{
				// Matching is by prefix and case-sensitive; for example "WEIGHT_SCORE" counts as a
				// weighting and "weight_score" does not.
				return OutcomeDeclarations.Where(od => od.Identifier.StartsWith(WEIGHT_PREFIX)).ToList();
			}

			return null;
		}

		/// <summary>
		/// USED BY NR 2.0.1 and QB 2.0
		/// This method will edit the item in question, and make sure that it has the correct number of choice options
		/// See <see cref="SimpleChoice"/> for an explanation of how that's done
		/// Let's say a student can select a percentage from 1 - 100, the item could have been created with just three options, and therefore would not allow the user to get
		/// past the first option.  This allows for the dynamic creation of additional choices as needed.
		/// </summary>
		/// <param name="expectedCount"></param>
		/// <param name="interactionIdentifier"></param>
		/// <param name="rand"></param>
		/// <remarks>
		/// For media that we use, we have been using Random(25)
		/// </remarks>
		public void EnsureCorrectNumberOfChoiceOptions(int expectedCount, string interactionIdentifier, Random rand = null)
		{
			var ci = GetInteractionsFlatList().Where(i => i.ResponseIdentifier == interactionIdentifier).FirstOrDefault() as ChoiceInteraction;

			if (ci != null)
			{
				// A seeded Random passed in makes the new choices repeatable; without one, each
				// call gets a time-seeded generator.
				var seed = rand ?? new Random();

				if (ci.SimpleChoices.Count != expectedCount)
				{
					if (ci.SimpleChoices.Count < expectedCount)
					{
						// New blank choices are appended until the count is reached, and
						// RemoveRange trims from the end, so existing choices keep their
						// positions.
						for (int i = ci.SimpleChoices.Count; i < expectedCount; i++)
						{
							ci.SimpleChoices.Add(SimpleChoice.CreateFromText("", seed));
						}
					}
					else
					{
						ci.SimpleChoices.RemoveRange(expectedCount, ci.SimpleChoices.Count - expectedCount);
					}

					var xml = new StringBuilder();
					foreach (var choice in ci.SimpleChoices)
					{
						xml.Append(choice.ToString());
					}
					// With expectedCount 0 no XML is produced, so the item body keeps its old
					// choices while the interaction object has none.
					if (xml.Length > 0)
					{
						ItemBody.ReplaceSimpleChoices(ci.ResponseIdentifier, xml.ToString());
					}
				}
			}
		}

		/// <summary>
		/// USED BY 2.0.1.  This is used EXCLUSIVELY whenever a GENERAL rowNameList is passed in
		/// When the backend receives a request, this method is called to replace any empty match sets in the likert sub match in a <see cref="LikertInteraction"/> with an appropriate
		/// match set list.  It will also shuffle them.
		/// </summary>
		/// <param name="rowNameList"></param>
		/// <param name="rand"></param> <remarks>
		/// For media that we use, we have been using Random(25)
		/// </remarks>
		public void ReplaceEmptyLikertSourceMatchSets(List<string> rowNameList, Random rand = null)
		{
			// Where runs lazily, and the loop body clears IsIncomplete on each interaction while
			// going through it.
			var incompleteMatchSets = GetInteractionsFlatList().Where(i => i.IsIncomplete);
			var seed = rand ?? new Random();

			foreach (var interaction in incompleteMatchSets)
			{
				var li = interaction as LikertInteraction;
				if (li != null)
				{
					//Set shuffle as part of this call
					li.InnerMatchInteraction.SetSourceItems(rowNameList, seed);
					li.IsIncomplete = false;
					//Now get the xml for the match set we've just created
					var xml = new StringBuilder();
					foreach (var choice in li.InnerMatchInteraction.Source)
					{
						xml.Append(choice.ToString());
					}

					//We need to replace the match set in the item body
					if(xml.Length > 0)
					{
						// The item body markup is changed separately from the object model; both
						// have to be updated for written XML to match the objects.
						ItemBody.ReplaceIncompleteMatchSource(li.InnerMatchInteraction.ResponseIdentifier, xml.ToString());
					}

					//We need to remove the attribute in the match interaction that tells how many matches we want
					ItemBody.RemoveAttributeFromMatchInteraction(li.InnerMatchInteraction.ResponseIdentifier, "type");

					// Find returns null when the Likert interaction has no response declaration,
					// and the assignment below then throws.
					var oldResponseDeclaration = ResponseDeclarations.Find(od => od.Identifier == interaction.ResponseIdentifier);
					// A filled Likert allows a match for each row, so the response becomes
					// multiple.
					oldResponseDeclaration.Cardinality = Cardinality.multiple;
				}
			}
		}

		/// <summary>
		/// This replaces empty match sets with items from <paramref name="studentOnlyList"/> for student-only match sets,
		/// and from <paramref name="defaultList"/> otherwise
		/// </summary>
		/// <param name="studentOnlyList"></param>
		/// <param name="defaultList"></param>
		/// <param name="rand"></param>
		/// <remarks>
		/// Used to deliver surveys
		/// </remarks>
		public void ReplaceEmptyLikertSourceMatchSets(List<string> studentOnlyList, List<string> defaultList, Random rand = null)
		{
			var incompleteMatchSets = GetInteractionsFlatList().Where(i => i.IsIncomplete);
			var seed = rand ?? new Random();

			foreach (var interaction in incompleteMatchSets)
			{
				var li = interaction as LikertInteraction;
				if (li != null)
				{
					//Set shuffle as part of this call
					li.InnerMatchInteraction.SetSourceItems(li.InnerMatchInteraction.StudentsOnly ? studentOnlyList : defaultList, seed);
					li.IsIncomplete = false;
					//Now get the xml for the match set we've just created
					var xml = new StringBuilder();
					foreach (var choice in li.InnerMatchInteraction.Source)
					{
						xml.Append(choice.ToString());
					}

					//We need to replace the match set in the item body
					if (xml.Length > 0)
					{
						ItemBody.ReplaceIncompleteMatchSource(li.InnerMatchInteraction.ResponseIdentifier, xml.ToString());
					}

					//We need to remove the attribute in the match interaction that tells how many matches we want
					ItemBody.RemoveAttributeFromMatchInteraction(li.InnerMatchInteraction.ResponseIdentifier, "type");

					// As above, a missing response declaration throws when setting Cardinality.
					var oldResponseDeclaration = ResponseDeclarations.Find(od => od.Identifier == interaction.ResponseIdentifier);
					oldResponseDeclaration.Cardinality = Cardinality.multiple;
				}
			}
		}

		public override void ReadXml(XmlReader reader)
		{
			throw new NotImplementedException();
		}
	}
}
