/*
 * Renders a course summary panel from a Structure: a thumbnail block and a description block, each
 * added only when the structure has non-empty text for it. The structure is either set directly
 * through CurrentStructure, which also updates StructureId, or loaded from StructureId on first
 * read. With neither, the control outputs nothing.
 */
#region Using Directives

using System;
using System.ComponentModel;

using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;

#endregion

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    /// <summary>
    /// Displays a summary of the course with information pulled in from the Structure.
    /// </summary>
    [ToolboxData("<{0}:Summary runat=\"server\" />")]
    public class Summary : GenericTextControl
    {
        /// <summary>
        /// Cache for the loaded structure, filled on first access through CurrentStructure.
        /// </summary>
        private Structure _currentStructure;

        /// <summary>
        /// A plain auto-property, not view state, so it must be set again on each request. Changing
        /// it after the structure is cached does not reload the structure.
        /// </summary>
        [Localizable(false)]
        [Bindable(true)]
        public Guid? StructureId { get; set; }

        internal Structure CurrentStructure
        {
            get
            {
                // Loads only when nothing is cached and an id is present, so repeated reads cost
                // one lookup.
                if (_currentStructure == null && StructureId.HasValue) _currentStructure = Structure.GetById(StructureId.Value);
                return _currentStructure;
            }
            set
            {
                _currentStructure = value;
                // Reads value.Id, so assigning null throws.
                StructureId = value.Id;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Skips the base Render and writes only the child contents.
            RenderContents(writer);
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            // This read triggers the lazy load. A missing structure leaves the control empty.
            if (CurrentStructure == null) return;
            Panel summary = new Panel();
            Controls.Add(summary);
            summary.CssClass = "elearningSummary";

            if (!string.IsNullOrEmpty(CurrentStructure.ThumbnailTag))
            {
                HtmlGenericControl image = new HtmlGenericControl("div");
                summary.Controls.Add(image);
                image.Attributes.Add("class", "summary-image");
                image.Attributes.Add("id", "summary-image");
                // ThumbnailTag is inserted as raw HTML without encoding.
                image.InnerHtml = CurrentStructure.ThumbnailTag;
            }

            if (!string.IsNullOrEmpty(CurrentStructure.Description))
            {
                HtmlGenericControl content = new HtmlGenericControl("div");
                summary.Controls.Add(content);
                content.Attributes.Add("class", "summary-content");
                // Description is also inserted as raw markup, so HTML formatting in it is kept.
                content.InnerHtml = CurrentStructure.Description;
            }
        }
    }
}
