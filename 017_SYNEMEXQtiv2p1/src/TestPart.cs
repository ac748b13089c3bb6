/*
 * Models a testPart: it checks and reads the part's attributes, builds its assessment sections,
 * and offers navigation over the items those sections contain. Item queries such as
 * GetNthAssessmentItem rebuild a flat list from the sections on each call, so they reflect the
 * current order after selection, shuffling, restoring or section removal. DoSelection, DoShuffle
 * and RestoreOrderFromInnerAssessmentResult pass the work down to each section and then set
 * ElementsHaveBeenSelectedOrShuffled. The constructor runs the guard checks, finds the section
 * nodes, reads the attributes, builds the sections and finally stores the base path.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class TestPart : Qti
	{
		#region Instance Variables (2) 

		private List<AssessmentSection> _assessmentSections;

		/// <summary>
		/// Holds the package-relative base path given to the constructor, which is an empty string
		/// when the single-argument constructor is used.
		/// </summary>
		internal readonly string PackageBaseHrefPath; 

		#endregion Instance Variables 

		#region Constructors (2) 

		/// <summary>
		/// Passes no content package and an empty base path, and these values are forwarded to
		/// every AssessmentSection.
		/// </summary>
		public TestPart(XmlElement element) 
            : this(element, null, string.Empty)
		{
		}
        // Constructor with additional params for Extension Methods
        public TestPart(XmlElement element, ContentPackage contentPackage, string basePathInPackage) 
            : base(element)
		{
			// Guard conditions
            CheckElementGuardConditions(element);

			// Get nodes for processing
            var assessmentSections = GetAssessmentSectionNodes(element);

			// Set properties
			SetPropertiesFromElement( element );
			
			// Get assessment section and parts.
            SetAssessmentSections( assessmentSections, contentPackage, basePathInPackage );

            // For Extension Methods
            PackageBaseHrefPath = basePathInPackage;
		}
        /// <summary>
        /// Builds one AssessmentSection per node in document order, passing this part and null as
        /// the last two arguments; a section that fails to parse throws out of the constructor.
        /// </summary>
        private void SetAssessmentSections(XmlNodeList assessmentSections, 
            ContentPackage contentPackage, string basePathInPackage)
        {
            this.AssessmentSections = new List<AssessmentSection>();
            foreach (var node in assessmentSections)
            {
                var newAssessmentSection = new AssessmentSection(node as XmlElement, contentPackage, basePathInPackage, this, null);
                AssessmentSections.Add(newAssessmentSection);
            }
        }

		private void SetPropertiesFromElement( XmlElement element )
		{
			Identifier = element.GetAttribute( "identifier" );
			// Enum.Parse ignores case here, so "Linear" and "linear" both parse, while an unknown
			// name throws ArgumentException.
			NavigationMode = (NavigationMode)Enum.Parse( typeof( NavigationMode ), element.GetAttribute( "navigationMode" ), true );
			SubmissionMode = (SubmissionMode)Enum.Parse( typeof( SubmissionMode ), element.GetAttribute( "submissionMode" ), true );

            this.TimeLimits = GetTimeLimits(element);
            this.ItemSessionControl = GetItemSessionControl(element);
		}

        private XmlNodeList GetAssessmentSectionNodes(XmlElement element)
        {
            // This relative XPath matches only direct assessmentSection children, and a part with
            // none is rejected.
            var assessmentSections = element.SelectNodes( "qti:assessmentSection", NamespaceManager );
            if ( assessmentSections == null || assessmentSections.Count == 0 )
            {
                throw new QtiException( "Not a valid test part - no assessment sections found." );
            }

            return assessmentSections;
        }

        /// <summary>
        /// Checks only that the attributes are present; the mode values are checked later by
        /// Enum.Parse in SetPropertiesFromElement.
        /// </summary>
        private static void CheckElementGuardConditions(XmlElement element)
        {
            if ( element.Name != "testPart" )
            {
                throw new QtiException( "Not a valid test part - no data found." );
            }

            if ( !element.HasAttribute( "identifier" ) )
            {
                throw new QtiException( "Not a valid test part - no identifier found." );
            }

            if ( !element.HasAttribute( "navigationMode" ) )
            {
                throw new QtiException( "Not a valid test part - no navigation mode found." );
            }

            if ( !element.HasAttribute( "submissionMode" ) )
            {
                throw new QtiException( "Not a valid test part - no submission mode found." );
            }
        } 
		#endregion Constructors 

		#region Public
		public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			throw new NotImplementedException();
		}
		#endregion Public
        #region Properties (4) 

        #region Scalar Properties (5)

        public string Identifier { get; set; }

        public NavigationMode NavigationMode { get; set; }

        public SubmissionMode SubmissionMode { get; set; }

        /// <summary>
        /// The constructor does not set this list, so it stays null unless a caller assigns it, and
        /// the same holds for BranchRules and TestFeedbacks.
        /// </summary>
        public List<PreCondition> PreConditions { get; set; }

        public List<BranchRule> BranchRules { get; set; }

        #endregion Scalar Properties

        #region Complex Properties (3)

        public ItemSessionControl ItemSessionControl { get; set; }

		public TimeLimits TimeLimits { get; set; }

		public List<AssessmentSection> AssessmentSections
		{
			get { return _assessmentSections; }
			set { _assessmentSections = value; }
		}

		public List<TestFeedback> TestFeedbacks { get; set; }
        #endregion Complex Properties

        #endregion Properties 

        #region Methods (10) 

        /// <summary>
        /// Sums the counts of all sections. The constructor needs at least one section, but
        /// RemoveAllSectionsExcept can leave none, and the count is then 0.
        /// </summary>
        public int AssessmentItemCount
        {
            get
            {
                var count = 0;
                foreach (AssessmentSection assessmentSection in AssessmentSections)
                {
                    count += assessmentSection.AssessmentItemCount;
                }
                return count;
            }
        }

        /// <summary>
        /// Compares by Identifier and not by reference, so any item with the same identifier
        /// matches. With no items, GetNthAssessmentItem(0) returns null and the result is false.
        /// </summary>
        public bool IsFirstAssessmentItem(AssessmentItem item)
        {
            var testPart = GetNthAssessmentItem(0);
            return testPart != null && testPart.Identifier == item.Identifier;

        }

        public bool IsLastAssessmentItem(AssessmentItem item)
        {
            // With no items there is no last item, so null is used and false is returned.
            var testPart = AssessmentItemCount == 0 ? null : GetNthAssessmentItem(AssessmentItemCount - 1);
            return testPart != null && testPart.Identifier == item.Identifier;
        }

        /// <summary>
        /// Rebuilds the whole flat list on every call, and an n at or past the count returns null.
        /// For example, with 3 items, n = 2 gives the last item and n = 3 gives null.
        /// </summary>
        public AssessmentItem GetNthAssessmentItem(int n)
        {
            var items = GetAssessmentItemsFlatList();
            if (items.Count <= n) return null;
            return items[n]; 
        }
        /// <summary>
        /// Joins the section lists in section order, so each index follows the current order of the
        /// sections.
        /// </summary>
        public List<AssessmentItem> GetAssessmentItemsFlatList()
        {
            var items = new List<AssessmentItem>();
            foreach (AssessmentSection assessmentSection in AssessmentSections)
            {
                items.AddRange(assessmentSection.GetAssessmentItemsFlatList());
            }
            return items;
        }

        /// <summary>
        /// Every section gets the same assessmentResult, and the flag is set even when the list of
        /// sections is empty.
        /// </summary>
        public void DoSelection(AssessmentResult assessmentResult)
        {
            foreach (var assessmentSection in AssessmentSections)
            {
                assessmentSection.DoSelection(assessmentResult);
            }

            ElementsHaveBeenSelectedOrShuffled = true;
        }

        public void DoShuffle(AssessmentResult assessmentResult)
        {
            foreach (var assessmentSection in AssessmentSections)
            {
                assessmentSection.DoShuffle(assessmentResult);
            }

            ElementsHaveBeenSelectedOrShuffled = true; 
        }

        /// <summary>
        /// Looks for a section whose flat list holds an item with the same identifier, then returns
        /// the first of that section's parts whose own flat list holds it. If none of the parts
        /// match, the search goes on with later sections, and null is returned when nothing is
        /// found.
        /// </summary>
        public SectionPart GetSectionPartForAssessmentItem(AssessmentItem currentAssessmentItem)
        {
            foreach (var assessmentSection in AssessmentSections)
            {
                if (assessmentSection.GetAssessmentItemsFlatList().Find(i => i.Identifier == currentAssessmentItem.Identifier) != null)
                {
                    foreach (var sectionPart in assessmentSection.SectionParts)
                    {
                        if ( sectionPart.GetAssessmentItemsFlatList().Exists(i => i.Identifier == currentAssessmentItem.Identifier))
                        {
                            return sectionPart;
                        }
                    }
                    
                }
            }
            return null;
        }


        /// <summary>
        /// Pruned sections are removed in a second loop, because removing from AssessmentSections
        /// while a foreach runs over it would throw InvalidOperationException.
        /// </summary>
        internal void RemoveAllSectionsExcept(List<AssessmentItem> assessmentItemsToKeep)
        {
            var sectionsToRemove = new List<AssessmentSection>();
            foreach (AssessmentSection section in AssessmentSections)
            {
                section.RemoveAllSectionsExcept(assessmentItemsToKeep);
                if (section.AssessmentItemCount == 0)
                {
                    sectionsToRemove.Add(section);
                }
            }
            foreach (AssessmentSection sectionToRemove in sectionsToRemove)
            {
                AssessmentSections.Remove(sectionToRemove);
            }
        }

        /// <summary>
        /// Returns with no change, and leaves the flag as it is, when the result has no
        /// selection-and-shuffle inner result.
        /// </summary>
        public void RestoreOrderFromAssessmentResult(AssessmentResult assessmentResult)
        {
            var selSeqResult = assessmentResult.GetSelectionAndShuffleInnerAssessmentResult();
            if (selSeqResult == null)
            {
                return;
            }
            RestoreOrderFromInnerAssessmentResult(selSeqResult);
        }

        internal void RestoreOrderFromInnerAssessmentResult(AssessmentResult selSeqResult)
        {
            foreach (var assessmentSection in AssessmentSections)
            {
                // Each section first restores its own internal order, and only then are the
                // sections themselves reordered.
                assessmentSection.RestoreOrderFromAssessmentResult(selSeqResult);
            }

            // Sorts selSeqResult.ItemResults in place with ItemResult.CompareSequence, then
            // rebuilds AssessmentSections in that order by matching identifiers against each
            // section's LeafIdentifiers. A section that matches no identifier is dropped, a
            // section that matches several is kept once, and a list of one or no sections is left
            // unchanged.
            AssessmentSections.PutIntoSpecifiedSequence(selSeqResult.ItemResults);

            ElementsHaveBeenSelectedOrShuffled = true;
        }

        #endregion Methods 
	}
}
