using System.ComponentModel;
using System.Linq;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.WebControls.Base {

///<summary>
/// Base class for controls rendering a single assessment item.
///</summary>
public abstract class RenderAssessmentItemBase : QtiRendererControlBase {

    /// <summary>
    /// Specific assessment item to be rendered
    /// </summary>
    [Bindable(true)]
    [Browsable(true)]
    [Category("Settings")]
    [DefaultValue("")]
    [Description("Identifier for the assessment item to be rendered.")]
    [Localizable(true)]
    public string AssessmentItemIdentifier { get; set; }

    /// <summary>
    /// Gets the selected <see cref="AssessmentItem"/> from the <see cref="ContentPackage"/>
    /// </summary>
    public override Qti Assessment {
        // The getter has a side effect: when the package holds exactly one item,
        // AssessmentItemIdentifier is overwritten with that item's key, even if it was set to
        // something else.
        get {
            if (ContentPackage == null)
                throw new QtiRenderingException("Content package not specified.");

            // With two or more items the identifier must name one of them. It is never defaulted,
            // and an empty or unknown value throws.
            var assessmentItems = ContentPackage.AssessmentItems;
            if (assessmentItems.Count == 0)
                throw new QtiRenderingException("Content package does not contain any assessment items.");
            if (assessmentItems.Keys.Count == 1)
                AssessmentItemIdentifier = assessmentItems.Keys.ElementAt(0);
            //if more than one item, AssessmentItemIdentifier must be specified
            else {
                if (string.IsNullOrEmpty(AssessmentItemIdentifier)) {
                    throw new QtiRenderingException("Must specify which assessment item if there is more than one.");
                }
                //if AssessmentItemIdentifier is set and is valid, leave it alone, otherwise throw
                else if (!assessmentItems.ContainsKey(AssessmentItemIdentifier))
                    throw new QtiRenderingException(
                        string.Format("Specified assessment item '{0}' not found in content package",
                        AssessmentItemIdentifier));
            }
            return ContentPackage.GetAssessmentItemByIdentifier(AssessmentItemIdentifier);
        }
    }
}
}
