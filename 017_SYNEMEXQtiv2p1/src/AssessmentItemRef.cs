using SYNEMEX.Qtiv2p1.Abstract;
using System;
using System.Collections.Generic;
using System.Xml;

namespace SYNEMEX.Qtiv2p1
{
	/// <summary>
	/// A reference to an instance of an assessmentItem. If the QTI namespace is not present it is defaulted to the parent value.
	/// </summary>
	/// <remarks>
	/// An assessmentItemRef refers to an external XML document that contains a single assessmentItem. 
	/// The examples in [QTIPRINT], [QTIMATH] and [QTIIMS] include usage of these elements.
	/// </remarks>
	[Serializable]
	public class AssessmentItemRef : SectionPart
	{
		private AssessmentSection _section;
		/// <summary>
		/// This is the path inside of the package parent (either resource, folder, or manifest) where the href links within this item are to be resolved from
		/// </summary>
		internal readonly string PackageBaseHrefPath;
		private AssessmentItem _assessmentItem;

		/// <summary>
		///  An assessmentItemRef may optionally occur nested within a non-rubricBlock hierarchy of sectionParts, such as assessmentSections or testParts.
		/// </summary>
		public AssessmentSection Section
		{
			get { return _section; }
		}

		/// <summary>
		/// XML attribute: href - An Address, A URI. (required) - The path to directory holding the assessmentItem
		/// </summary>
		public string Href { get; set; }

		/// <summary>
		/// XML attribute: category - A URI List space-separated string of one or more tags to classify the item. (not required)
		/// </summary>
		/// <remarks>
		/// Not in official schema and are outside of the remit of the DTD, instead only noted in 1.4.0 migration guide.
		/// </remarks>
		public string Category { get; set; }

		/// <summary>
		/// If we're working within a packaged element, what is that particular contentPackage
		/// </summary>
		/// <remarks>
		/// This is used to get the href link to another assessmentItem in the package (IMS allows one question to link to another
		/// in a question set, leveraged a lot for scoring where a question can become dynamically a new question based on the response)
		/// </remarks>
		public ContentPackage ContentPackage { get; set; }

		public AssessmentItemRef(XmlElement element) : this(element, null, string.Empty, null) { }

		public AssessmentItemRef(XmlElement element, ContentPackage contentPackage, string basePathInPackage, AssessmentSection section) : base(element)
		{
			if (element.Name != "assessmentItemRef")
			{
				throw new QtiException("Not a valid assessment item ref - no data found.");
			}

			if (!element.HasAttribute("href"))
			{
				throw new QtiException("Not a valid assessment item ref - no href attribute found.");
			}

			Href = element.GetAttribute("href");
			ContentPackage = contentPackage;
			PackageBaseHrefPath = basePathInPackage;
			_section = section;
		}

		/// <summary>
		/// If the assessmentItem is present, get it and return it
		/// </summary>
		public AssessmentItem AssessmentItem
		{
			get
			{
				// The item is loaded only once, on first access, and only when there is a package;
				// without a package this returns null.
				if (_assessmentItem == null && ContentPackage != null)
				{
					string href = Href;
					if (!string.IsNullOrEmpty(PackageBaseHrefPath))
					{
						// Relative hrefs are resolved under the package base path; for example
						// base "items" and href "q1.xml" gives "items/q1.xml".
						href = PackageBaseHrefPath + "/" + href;
					}

					_assessmentItem = ContentPackage.GetAssessmentItem(href);
					// The loaded item is linked back to this reference, which throws if the
					// package returned null for the href.
					_assessmentItem.ParentAssessmentItemRef = this;
				}
				return _assessmentItem;
			}
		}

		public override List<string> LeafIdentifiers
		{
			get
			{
				// With no package, AssessmentItem is null and no identifier is returned.
				AssessmentItem item = AssessmentItem;
				if (item == null)
				{
					return new List<string>();
				}
				return new List<string>() { item.Identifier };
			}
		}

		public override int AssessmentItemCount
		{
			get
			{
				return 1;
			}
		}

		public override List<AssessmentItem> GetAssessmentItemsFlatList()
		{
			// This list can hold a null entry when the item could not be loaded.
			return new List<AssessmentItem>() { AssessmentItem };
		}

		public override void EnsureResultsInAssessmentResult(AssessmentResult assessmentResult)
		{
			assessmentResult.GetOrAddItemResult(AssessmentItem);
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
