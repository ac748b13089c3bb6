/*
 * Parses an assessmentTest XML element into test parts, outcome declarations, outcome processing
 * and time limits. When an AssessmentResult is given, it then replays a saved selection, order and
 * shuffle, so the same subset and arrangement of items comes back. Question actions that are
 * passed in are attached to items before that replay. DoSelectionAndShuffle runs selection and
 * then shuffle against an inner result taken from the outer one, and writes it back; the restore
 * path replays that inner result as selection, then ordering, then shuffle. Item-level queries all
 * go through GetAssessmentItemsFlatList, which rebuilds the flat list depth first over the current
 * TestParts on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.ActionModels;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Qtiv2p1.Interactions;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class AssessmentTest : Qti
    {
        
        /// <summary>
        /// Base path inside the content package; it is passed to each TestPart and stored after the
        /// parts are built.
        /// </summary>
        internal readonly string PackageBaseHrefPath;

        /// <summary>
        /// No package, an empty base path and no result, so nothing is restored and QuestionActions
        /// starts empty.
        /// </summary>
        public AssessmentTest(XmlElement element) : this(element, null, string.Empty, null)
        {
        }

        public AssessmentTest(XmlElement element, ContentPackage contentPackage, string basePathInPackage) : this(element, contentPackage, basePathInPackage, null)
        {
        }

        public AssessmentTest(XmlElement element, ContentPackage contentPackage, string basePathInPackage, AssessmentResult assessmentResult) : this(element,contentPackage, basePathInPackage, assessmentResult, null)
        {
        }

        /// <summary>
        /// Steps run in this order: validate, build the test parts, read the metadata, attach the
        /// actions, restore. Restoring needs the items, so it has to follow construction of the
        /// test parts.
        /// </summary>
        public AssessmentTest(XmlElement element, ContentPackage contentPackage, string basePathInPackage, AssessmentResult assessmentResult, List<QbBaseAction> actions = null)
            : base(element)
        {
            // The check uses the qualified name, so a prefixed "qti:assessmentTest" element is
            // rejected.
            if (element.Name != "assessmentTest")
            {
                throw new QtiException("Not a valid assessment test - no data found.");
            }

            if (!element.HasAttribute("identifier"))
            {
                throw new QtiException("Not a valid assessment test - no identifier found.");
            }

            if (!element.HasAttribute("title"))
            {
                throw new QtiException("Not a valid assessment test - no title found.");
            }

            // At least one testPart is required, and this is checked before the identifier and
            // title are read.
            XmlNodeList testpartElements = element.SelectNodes("qti:testPart", NamespaceManager);
            if (testpartElements == null || testpartElements.Count == 0)
            {
                throw new QtiException("Not a valid assessment test - no test parts found.");
            }

            Identifier = element.GetAttribute("identifier");
            Title = element.GetAttribute("title");

            TestParts = new List<TestPart>();
            foreach (XmlNode node in testpartElements)
            {
                var part = new TestPart(node as XmlElement, contentPackage, basePathInPackage);
                TestParts.Add(part);
            }

            // toolName and toolVersion are optional attributes read through the base helper.
            ToolName = AttributeGetString(element, "toolName");
            ToolVersion = AttributeGetString(element, "toolVersion");

		    TimeLimits = GetTimeLimits(element);

            OutcomeDeclarations = GetOutcomeDeclarations(element);

		    OutcomeProcessing = GetOutcomeProcessing(element);

            PackageBaseHrefPath = basePathInPackage;

			// if we found old actions, rehook them up, otherwise create new ones (happens for first constructor call)
	        if (actions == null)
	        {
		        // When no actions are passed, an empty list is used, so QuestionActions is not
		        // null after construction.
		        QuestionActions = new List<QbBaseAction>();
	        }
	        else
	        {
		        // take actions and reinsert. This should happen before selection and shuffle is kicked off.
		        QuestionActions = actions;
		        SetQuestionActionsInAssessmentItems();
	        }
	        // With a null result, or one with no inner result, nothing is replayed and the full
	        // tree stays as parsed.
	        RestoreSelectionAndOrderFromAssessmentResult(assessmentResult);
        }

        public string Identifier { get; set; }
        public string Title { get; set; }
        public string ToolName { get; set; }
        public string ToolVersion { get; set; }

        public List<OutcomeDeclaration> OutcomeDeclarations { get; set; }

        public TimeLimits TimeLimits { get; set; }

        public List<TestPart> TestParts { get; set; }
        public OutcomeProcessing OutcomeProcessing { get; set; }

        /// <summary>
        /// The constructor never sets this, so it stays null unless a caller assigns it.
        /// </summary>
        public List<TestFeedback> TestFeedbacks { get; set; }
        public List<QbBaseAction> QuestionActions { get; set; }

	    #region Helpers

        /// <summary>
        /// Sums the counts of all test parts; the result is 0 when every part is empty.
        /// </summary>
        public int AssessmentItemCount
        {
            get
            {
                var count = 0;
                foreach (var sectionPart in TestParts)
                {
                    count += sectionPart.AssessmentItemCount;
                }
                return count;
            }
        }

	    /// <summary>
	    /// Example: with 5 items, n = 5 returns null and n = 4 returns the last item. The flat list
	    /// is rebuilt on each call.
	    /// </summary>
	    public AssessmentItem GetNthAssessmentItem(int n)
        {
            List<AssessmentItem> list = GetAssessmentItemsFlatList();
            if (list.Count <= n)
            {
                return null;
            }
            return list[n];
        }

        /// <summary>
        /// Matches by Identifier, so two different item objects that share an identifier compare as
        /// the same item.
        /// </summary>
        public bool IsFirstAssessmentItem(AssessmentItem item)
        {
            var firstitem = GetNthAssessmentItem(0);
            return firstitem == null ? false : firstitem.Identifier == item.Identifier;
        }

        /// <summary>
        /// The count and the flat list each walk all test parts, so one call walks the tree twice.
        /// </summary>
        public bool IsLastAssessmentItem(AssessmentItem item)
        {
            // With no items there is no last item, so null is used and false is returned.
            var lastItem = AssessmentItemCount == 0 ? null : GetNthAssessmentItem(AssessmentItemCount - 1);
            return lastItem == null ? false : lastItem.Identifier == item.Identifier;
        }

        /// <summary>
        /// Collects the interactions of each item, following the flat item order.
        /// </summary>
        public List<Interaction> GetInteractionsFlatList()
        {
            var items = new List<Interaction>();
            foreach (var sectionPart in GetAssessmentItemsFlatList())
            {
                items.AddRange(sectionPart.GetInteractionsFlatList());
            }
            return items;
        }


	    /// <summary>
	    /// Keeps only EmailInteraction instances whose UsingEmail is true; every other interaction
	    /// type is filtered out.
	    /// </summary>
	    public List<EmailInteraction> GetAllEmailInteractionsToSend()
	    {
		    return GetInteractionsFlatList().Where(assessmentItem => assessmentItem is EmailInteraction && ((EmailInteraction)assessmentItem).UsingEmail).Select(assessmentItem => (EmailInteraction)assessmentItem).ToList();

	    }

	    public List<PlacementInteraction> GetPlacementInteractions()
	    {
		    return GetInteractionsFlatList().Where(assessmentItem => assessmentItem is PlacementInteraction).Select(assessmentItem => (PlacementInteraction)assessmentItem).ToList();

	    }

	    /// <summary>
	    /// GetReportableInteraction is called twice for each item; items for which it returns null
	    /// are left out.
	    /// </summary>
	    public List<Interaction> GetReportableInteractionsFlatList()
	    {
		    return GetAssessmentItemsFlatList().Where(item => item.GetReportableInteraction() != null).Select(item => item.GetReportableInteraction()).ToList();
	    }

        /// <summary>
        /// Gets all the assessment items in a nested section of this assessment.
        /// </summary>
        /// <returns>A list of assessment items.</returns>
        public List<AssessmentItem> GetAssessmentItemsFlatList()
        {
            var items = new List<AssessmentItem>();
            foreach (var sectionPart in TestParts)
            {
                items.AddRange(sectionPart.GetAssessmentItemsFlatList());
            }
            return items;
        }

	    /// <summary>
	    /// Nothing happens when items or defaultList is null. A null studentOnlyList chooses the
	    /// overload that takes only defaultList. One Random is shared by all items, so successive
	    /// items draw from a single sequence.
	    /// </summary>
	    public void ReplaceEmptyLikertSourceMatchSets(List<AssessmentItem> items, List<string> studentOnlyList, List<string> defaultList)
	    {
		    if (items != null && defaultList != null)
		    {
			    var rnd = new Random();
			    foreach (var assessmentItem in items)
			    {
				    if (studentOnlyList == null)
				    {
					    assessmentItem.ReplaceEmptyLikertSourceMatchSets(defaultList, rnd);
				    }
				    else
				    {
					    assessmentItem.ReplaceEmptyLikertSourceMatchSets(studentOnlyList, defaultList, rnd);
				    }

			    }
		    }
	    }

	    #endregion

        /// <summary>
        /// Example: with a result, the inner result is fetched or created, selection and then
        /// shuffle record into it, and it is written back. With a null result, both steps run
        /// unrecorded.
        /// </summary>
        public void DoSelectionAndShuffle(AssessmentResult assessmentResult)
        {
            AssessmentResult innerAssessmentResult;
            // if there is an assessment result, get the section inside
            if (assessmentResult != null)
            {
                innerAssessmentResult = assessmentResult.GetOrCreateSelectionAndShuffleInnerAssessmentResult();
            }
            else
            {
                innerAssessmentResult = null;
            }
            DoSelection(innerAssessmentResult);
            DoShuffle(innerAssessmentResult);
            if (assessmentResult != null)
            {
                assessmentResult.WriteSelectionAndShuffleInnerAssessmentResultValue(innerAssessmentResult);
            }
        }

        /// <summary>
        /// Each test part selects first. Then every item gets a result, and each ItemResult whose
        /// identifier matches an item in the run receives its 1-based position. Example: for items
        /// [A, B, C], A gets 1 and C gets 3.
        /// </summary>
        internal void DoSelection(AssessmentResult innerAssessmentResult)
        {
            foreach (var testPart in TestParts)
            {
                testPart.DoSelection(innerAssessmentResult);
            }

			// now that we have the items and the section has an assessment result, update each section result with its sequence index 
		    var itemsInRun = GetAssessmentItemsFlatList();

			if (innerAssessmentResult != null)
			{
				innerAssessmentResult.EnsureResultForEveryAssessmentItem(this);

				foreach (var section in innerAssessmentResult.ItemResults)
				{
					// find its run index
					ItemResult section1 = section;
					AssessmentItem item = itemsInRun.Find(i => i.Identifier == section1.Identifier);
					// update section result with correct index
					if (item != null)
					{
						// Adding 1 makes the position 1-based. Results whose identifiers are not
						// in the run keep whatever SequenceIndex they already had.
						section.SequenceIndex = itemsInRun.IndexOf(item) + 1;
					}
				}
			}

            ElementsHaveBeenSelectedOrShuffled = true;
        }

        internal void DoShuffle(AssessmentResult innerAssessmentResult)
        {
            foreach (var testPart in TestParts)
            {
                testPart.DoShuffle(innerAssessmentResult);
            }
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        /// <summary>
        /// Returns silently when either result is missing. Selection runs first, so ordering and
        /// shuffle are replayed only over the items that were kept.
        /// </summary>
        private void RestoreSelectionAndOrderFromAssessmentResult(AssessmentResult assessmentResult)
        {
            if (assessmentResult == null)
            {
                return;
            }
            var innerAssessmentResult = assessmentResult.GetSelectionAndShuffleInnerAssessmentResult();
            if (innerAssessmentResult == null)
            {
                return;
            }
            RestoreSelectionFromAssessmentResult(innerAssessmentResult);
            RestoreOrderFromAssessmentResult(innerAssessmentResult);
            RestoreShuffleFromAssessmentResult(innerAssessmentResult);
        }

        /// <summary>
        /// Delegates to each test part, which reorders its own contents from the inner result.
        /// </summary>
        private void RestoreOrderFromAssessmentResult(AssessmentResult innerAssessmentResult)
        {
            if (innerAssessmentResult == null)
            {
                return;
            }
            // restore for child elements
            foreach (var testPart in TestParts)
            {
                testPart.RestoreOrderFromInnerAssessmentResult(innerAssessmentResult);
            }
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        /// <summary>
        /// Only response variables that have a CandidateResponse and a non-empty ChoiceSequence are
        /// replayed; a variable with no CandidateResponse is skipped even when a sequence is
        /// stored. The flat item list is rebuilt for each such variable.
        /// </summary>
        private void RestoreShuffleFromAssessmentResult(AssessmentResult innerAssessmentResult)
        {
            if (innerAssessmentResult == null)
            {
                return;
            }

            foreach (var result in innerAssessmentResult.ItemResults)
            {
                var id = result.Identifier;
                foreach (var responseVariable in result.ItemVariables.OfType<ResponseVariable>())
                {
                    if (responseVariable.CandidateResponse != null)
                    {
                        var item = GetAssessmentItemsFlatList().Find(i => i.Identifier == id);
                        if (item != null && responseVariable.ChoiceSequence != null &&  responseVariable.ChoiceSequence.Count > 0)
                        {
                            item.ApplySequenceToInteraction(responseVariable.Identifier, responseVariable.ChoiceSequence);
                        }
                    }
                }
            }
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        /// <summary>
        /// Example: if the tree holds A, B and C and the inner result has entries for A and C, only
        /// B is left out of itemsToKeep and is pruned by RemoveAllSectionsExcept.
        /// </summary>
        private void RestoreSelectionFromAssessmentResult(AssessmentResult innerAssessmentResult)
        {
            if (innerAssessmentResult == null)
            {
                return;
            }
            List<AssessmentItem> itemsToKeep = new List<AssessmentItem>();
            foreach (var item in GetAssessmentItemsFlatList())
            {
                // add all the result items we have saved to our result so out of two random generations of the page we only show the inner items that are included in assessment result
                if (innerAssessmentResult.GetItemResult(item.Identifier) != null)
                {
                    itemsToKeep.Add(item);
                }
            }
            RemoveAllSectionsExcept(itemsToKeep);
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        /// <summary>
        /// For each item, actions whose QuestionIdentifier matches are applied and null entries are
        /// skipped. If several actions of one type match, the last one wins.
        /// </summary>
        public void SetQuestionActionsInAssessmentItems()
        {
            AssessmentItem assessmentItem;
            foreach (var item in GetAssessmentItemsFlatList())
            {
                assessmentItem = item;
                if (QuestionActions != null)
                {
                    foreach (var qa in QuestionActions.Where(
                            qa => qa != null && qa.QuestionIdentifier == assessmentItem.Identifier))
                    {
                        if (qa is QbSuppressionAction)
                            assessmentItem.QuestionSuppressionAction = (QbSuppressionAction)qa;
                        if (qa is QbMandatoryAction)
                            assessmentItem.QuestionMandatoryAction = (QbMandatoryAction)qa;
                    }
                }
            }
        }

        /// <summary>
        /// Stops at the first item that needs manual marking; with no items it returns false.
        /// </summary>
        public bool RequiresManualMarking
        {
            get
            {
                foreach (var item in GetAssessmentItemsFlatList())
                {
                    if (item.RequiresManualMarking == true)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A null result falls back to the check that does not depend on a result; otherwise each
        /// item decides using the result.
        /// </summary>
        public bool RequiresManualMarkingWithResult(AssessmentResult result)
        {
            if (result == null)
            {
                return RequiresManualMarking;
            }
            else
            {
                foreach (var item in GetAssessmentItemsFlatList())
                {
                    if (item.RequiresManualMarkingWithResult(result) == true)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Delegates the pruning to each test part, using the same list of items to keep.
        /// </summary>
        internal void RemoveAllSectionsExcept(List<AssessmentItem> assessmentItemsToKeep)
        {
	        foreach (var testPart in TestParts)
	        {
		        testPart.RemoveAllSectionsExcept(assessmentItemsToKeep);
	        }
        }


        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
    }
}
