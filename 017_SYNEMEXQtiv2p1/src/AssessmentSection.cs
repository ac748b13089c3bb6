/*
 * Builds a tree of sections from an assessmentSection XML element. It checks the required title
 * and visible attributes, reads the selection and ordering rules, rubric blocks and languages,
 * then recursively creates child sections and item references in document order. Each child
 * section gets Parent set to the section that contains it and TopAncestor set to the outermost
 * section. Item counts, flat item lists and leaf identifiers are recomputed from SectionParts on
 * every read, so they reflect later selection, pruning and reordering. The selection, shuffle,
 * pruning and restore methods change SectionParts or item contents in place and record or replay
 * those choices through an AssessmentResult.
 */
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class AssessmentSection : SectionPart
    {
        /// <summary>
        /// Parses a standalone section with no content package, an empty base path and no parent
        /// test part; child sections and item references receive the same null package.
        /// </summary>
        public AssessmentSection(XmlElement element) : this(element, null, string.Empty, null, null)
        {
        }

        /// <summary>
        /// Base path inside the content package; it is passed unchanged to every child section and
        /// item reference, and stored only after they are built.
        /// </summary>
        internal readonly string PackageBaseHrefPath;

        /// <summary>
        /// Attributes are validated first, so a malformed element throws QtiException before any
        /// child is built. A null TopLevelSection marks this section as the outermost one.
        /// </summary>
        public AssessmentSection(XmlElement element, ContentPackage contentPackage, string basePathInPackage, TestPart parentPart, AssessmentSection TopLevelSection = null) : base(element)
        {
            if (element.Name != "assessmentSection")
            {
                // XmlElement.Name is the qualified name, so an element written with a prefix, such
                // as "qti:assessmentSection", fails this check.
                throw new QtiException("Not a valid assessment section - no data found.");
            }

            if (!element.HasAttribute("title"))
            {
                throw new QtiException("Not a valid assessment section - no title attribute found.");
            }

            if (!element.HasAttribute("visible"))
            {
                throw new QtiException("Not a valid assessment section - no visible attribute found.");
            }

            Title = element.GetAttribute("title");
            // Convert.ToBoolean accepts only "true" or "false" in any case; the XML boolean forms
            // "1" and "0" are handled before it is called.
            var visibleValue = element.GetAttribute("visible").Trim();
            // Example: " 1 " trims to "1" and gives true, "FALSE" reaches Convert.ToBoolean and
            // gives false, and "yes" makes Convert.ToBoolean throw FormatException.
            Visible = visibleValue == "1" || (visibleValue != "0" && Convert.ToBoolean(visibleValue));

            // keepTogether is optional; true is passed as the fallback value for when the
            // attribute is absent.
            KeepTogether = Qti.AttributeGetBoolean(element, "keepTogether", true);

		    // Selection can end up null; DoSelection tests for that before using it.
		    Selection = GetSelection(element);
		    Ordering = GetOrdering(element);

            RubricBlocks = new List<RubricBlock>();

            // Every section in the tree shares the same parentPart, because the constructor passes
            // it down to each child unchanged.
            ParentPart = parentPart;
            TopAncestor = TopLevelSection;

            // Only direct rubricBlock children in the QTI namespace are read; the qti prefix
            // resolves through the inherited NamespaceManager.
            XmlNodeList rubricBlockNodes = element.SelectNodes("qti:rubricBlock", NamespaceManager);
            if (rubricBlockNodes != null && rubricBlockNodes.Count > 0)
            {
                foreach (var item in rubricBlockNodes)
                {
                    RubricBlocks.Add(new RubricBlock(item as XmlElement));
                }
            }

            // AvailableLanguages stays null when this attribute is absent or when no language
            // elements are found, so callers have to check it for null.
            if (element.HasAttribute("translationsAvailable"))
            {
                TranslationsAvailable = Convert.ToBoolean(element.GetAttribute("translationsAvailable"));
                XmlNodeList languageElements = element.SelectNodes("qti:availableLanguages/qti:language", NamespaceManager);
                if (languageElements != null && languageElements.Count > 0)
                {
                    AvailableLanguages = new List<string>();
                    foreach (XmlNode node in languageElements)
                    {
                        AvailableLanguages.Add(node.InnerText);
                    }
                }
            }

            SectionParts = new List<SectionPart>();

            // The union XPath returns subsections and item references together in document order,
            // so their authored interleaving is kept in SectionParts.
            XmlNodeList nodes = element.SelectNodes("qti:assessmentSection | qti:assessmentItemRef", NamespaceManager);
            if (nodes != null && nodes.Count > 0)
            {
                SectionParts = new List<SectionPart>();
                foreach (XmlNode node in nodes)
                {
                    if (node.Name == "assessmentSection")
                    {
                        // Example: for root R, child C and grandchild G, C gets TopAncestor R
                        // because R.TopAncestor is null, and G gets C.TopAncestor, which is also
                        // R.
                        var childSection = new AssessmentSection(node as XmlElement, contentPackage, basePathInPackage, parentPart, TopLevelSection: (TopAncestor == null ? this:TopAncestor));
                        childSection.Parent = this;
                        SectionParts.Add(childSection);
                    }
                    else if (node.Name == "assessmentItemRef")
                    {
                        var itemRef = new AssessmentItemRef(node as XmlElement, contentPackage, basePathInPackage, this);
                        SectionParts.Add(itemRef);
                    }
                    else
                    {
                        // This is reached when a matched node's qualified name carries a prefix:
                        // the XPath matches by namespace, but the comparisons above use Name.
                        throw new NotSupportedException("Type not supported ");
                    }
                }
            }
            PackageBaseHrefPath = basePathInPackage;
        }

        public string Title { get; set; }

        public bool Visible { get; set; }

        public bool KeepTogether { get; set; }

        public Selection Selection { get; set; }
        public Ordering Ordering { get; set; }

        public AssessmentSection Parent { get; set; }
        public AssessmentSection TopAncestor { get; set; }

        public TestPart ParentPart { get; set; }

        public bool TranslationsAvailable { get; set; }
        public List<string> AvailableLanguages { get; set; }

        #region RubricBlock

        public List<RubricBlock> RubricBlocks { get; set; }

        #endregion

        #region Section Parts

        public List<SectionPart> SectionParts { get; set; }

        #endregion

        #region Helpers

        /// <summary>
        /// Items are matched by Identifier, not by reference. The whole flat list is rebuilt on
        /// each call, and a null item throws once a first item exists.
        /// </summary>
        public bool IsFirstAssessmentItem(AssessmentItem item)
        {
            var firstitem = GetNthAssessmentItem(0);
            return firstitem == null ? false : firstitem.Identifier == item.Identifier;
        }

        /// <summary>
        /// AssessmentItemCount walks the tree, and then GetNthAssessmentItem rebuilds the flat
        /// list, so each call walks the tree twice.
        /// </summary>
        public bool IsLastAssessmentItem(AssessmentItem item)
        {
            // With no items there is no last item, so null is used and false is returned.
            var lastItem = AssessmentItemCount == 0 ? null : GetNthAssessmentItem(AssessmentItemCount - 1);
            return lastItem == null ? false : lastItem.Identifier == item.Identifier;
        }

        /// <summary>
        /// Example: with 3 items, n = 3 returns null. A negative n passes the check and makes
        /// list[n] throw ArgumentOutOfRangeException.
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
        /// Returns the identifiers in the same depth-first order as the flat item list.
        /// </summary>
        public override List<string> LeafIdentifiers
        {
            get { return GetAssessmentItemsFlatList().ConvertAll<string>(i => i.Identifier); }
        }

        /// <summary>
        /// The count is summed recursively over the parts; a section with no parts gives 0.
        /// </summary>
        public override int AssessmentItemCount
        {
            get { return SectionParts.Sum(sectionPart => sectionPart.AssessmentItemCount); }
        }

        /// <summary>
        /// Walks depth first in the current SectionParts order, so after a reorder or a prune the
        /// list follows the changed tree.
        /// </summary>
        public override List<AssessmentItem> GetAssessmentItemsFlatList()
        {
            var items = new List<AssessmentItem>();
            foreach (var sectionPart in SectionParts)
            {
                items.AddRange(sectionPart.GetAssessmentItemsFlatList());
            }
            return items;
        }

        #endregion

        /// <summary>
        /// Applies only this section's own Selection to its direct parts and does not recurse into
        /// child sections. The flag is set even when no Selection exists.
        /// </summary>
        public void DoSelection(AssessmentResult assessmentResult)
        {
            if (Selection != null)
            {
                Selection.DoSelection(SectionParts, assessmentResult);
            }
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        /// <summary>
        /// Recurses into child sections and shuffles the interactions inside each item. The order
        /// of SectionParts itself is not changed here.
        /// </summary>
        public void DoShuffle(AssessmentResult assessmentResult)
        {
            foreach (var sectionPart in SectionParts)
            {
                if (sectionPart is AssessmentItemRef)
                {
                    var assessmentItemRef = sectionPart as AssessmentItemRef;
                    var assessmentItem = assessmentItemRef.AssessmentItem;
                    var shuffleResult = assessmentItem.DoShuffle();
                    if (assessmentResult != null)
                    {
                        // With a null result the shuffle is still applied but not recorded, so it
                        // cannot be restored later.
                        AddResultToAssessmentResult(assessmentItem, assessmentResult, shuffleResult);
                    }
                }
                else if (sectionPart is AssessmentSection)
                {
                    var assessmentSection = sectionPart as AssessmentSection;
                    assessmentSection.DoShuffle(assessmentResult);
                }
                else
                {
                    throw new NotSupportedException("Type not supported " + sectionPart.GetType());
                }
            }
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        /// <summary>
        /// A section keeps no result of its own; it only asks each part to make sure its results
        /// exist.
        /// </summary>
        public override void EnsureResultsInAssessmentResult(AssessmentResult result)
        {
            foreach (var sectionPart in SectionParts)
            {
                sectionPart.EnsureResultsInAssessmentResult(result);
            }
        }

        /// <summary>
        /// Each key is passed as a response variable identifier, and its string array becomes a new
        /// ChoiceSequence list, replacing any sequence stored earlier.
        /// </summary>
        private void AddResultToAssessmentResult(AssessmentItem assessmentItem, AssessmentResult assessmentResult, Dictionary<string, string[]> shuffleResult)
        {
            var itemResult = assessmentResult.GetOrAddItemResult(assessmentItem);
            foreach (var varentry in shuffleResult)
            {
                var rv = itemResult.GetOrAddResponseVariable(assessmentItem, varentry.Key);
                rv.ChoiceSequence = new List<string>(varentry.Value);
            }
        }

        /// <summary>
        /// Contains uses AssessmentItem's equality, which is reference equality unless Equals is
        /// overridden. Removals are collected and applied after the loop, because changing
        /// SectionParts during the foreach would throw InvalidOperationException. Example: for [i1,
        /// S[i2]] with keep {i1}, S is pruned to empty, counted as 0 and removed, leaving [i1].
        /// </summary>
        public void RemoveAllSectionsExcept(List<AssessmentItem> assessmentItemsToKeep)
        {
            var sectionsToRemove = new List<SectionPart>();
            foreach (var sectionPart in SectionParts)
            {
                if (sectionPart is AssessmentItemRef)
                {
                    var itemRef = sectionPart as AssessmentItemRef;
                    if (!assessmentItemsToKeep.Contains(itemRef.AssessmentItem))
                    {
                        sectionsToRemove.Add(sectionPart);
                    }
                }
                else if (sectionPart is AssessmentSection)
                {
                    var subsection = sectionPart as AssessmentSection;
                    subsection.RemoveAllSectionsExcept(assessmentItemsToKeep);
                    if (sectionPart.AssessmentItemCount == 0)
                    {
                        sectionsToRemove.Add(sectionPart);
                    }
                }
                else
                {
                    throw new NotSupportedException("Type not supported " + sectionPart.GetType());
                }
            }
            foreach (var sectionToRemove in sectionsToRemove)
            {
                SectionParts.Remove(sectionToRemove);
            }
        }

        /// <summary>
        /// Children are reordered first, then this level's SectionParts are reordered against the
        /// result's ItemResults by PutIntoSpecifiedSequence.
        /// </summary>
        public override void RestoreOrderFromAssessmentResult(AssessmentResult assessmentResult)
        {
            // restore for child elements
            foreach (var sectionPart in SectionParts)
            {
                sectionPart.RestoreOrderFromAssessmentResult(assessmentResult);
            }
            // restore for me
            ShufflableList.PutIntoSpecifiedSequence(SectionParts, assessmentResult.ItemResults);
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
