/*
 * Renders an assessment section as a fieldset that holds an optional title, then its rubric
 * blocks, then its parts in order. It recurses through new builders for item references and nested
 * sections. In Section mode only the renderer's current section tree is drawn: a section is
 * skipped unless its top ancestor, or the section itself when it has none, is the current section.
 * Nested sections pass the same test because they share that top ancestor.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using System.Web.UI;
using QtiWebControlGenerators = SYNEMEX.Qtiv2p1.WebControls;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    public class AssessmentSectionControlGenerator : QtiWebControlGenerator<AssessmentSection>
    {
        public AssessmentSectionControlGenerator(AssessmentSectionBuilder section, IQtiRendererControl renderer)
            : base(section, renderer)
        {
        }

        protected override void AddCtrlsToParent(Control parent)
        {
            string sectionIdToRender = ((QtiBuilder.QtiElement.TopAncestor == null) ? QtiBuilder.QtiElement.Identifier : QtiBuilder.QtiElement.TopAncestor.Identifier);
            // Section mode requires the renderer to be a RenderAssessmentTest. For example, when
            // S1 is the current section, a subsection of S1 is rendered, while anything under S2
            // returns here without adding a control.
            if (ItemMode == QtiWebControlGenerators.AssessmentItemMode.Section && (((((RenderAssessmentTest) this.Renderer).CurrentAssessmentSection as SectionPart)).Identifier != sectionIdToRender))
            {
                return;
            }

            AssessmentElementContainerControl sectionFieldset = new AssessmentElementContainerControl("fieldset", QtiBuilder.QtiElement)
            {
                ID = parent.ID + "_" + QtiBuilder.QtiElement.Identifier,
                QtiElementIdentifier = QtiBuilder.QtiElement.Identifier
            };

            sectionFieldset.Attributes.Add("class", "qtiAssessmentSection");
            parent.Controls.Add(sectionFieldset);

            // The heading is added only in OnePage and Section modes. A translation replaces the
            // title unless the delegate is missing or returns null.
            if (ItemMode == QtiWebControlGenerators.AssessmentItemMode.OnePage || ItemMode == QtiWebControlGenerators.AssessmentItemMode.Section)
            {
                string title = QtiBuilder.QtiElement.Title;
                if (QtiBuilder.QtiElement.TranslationsAvailable)
                {
                    var rta = ((RenderAssessmentTest)Renderer);
                    if (rta.GetTranslatedTextMethod != null)
                    {
                        // Section titles are looked up by the section identifier alone, with no
                        // item GUID.
                        title = rta.GetTranslatedTextMethod.Invoke(QtiBuilder.QtiElement.Identifier, "Title", null, null, null) ?? title;
                    }
                }

                HtmlGenericControl legend = new HtmlGenericControl("div")
                {
                    InnerText = title,
                    EnableViewState = false
                };

                legend.Attributes.Add("class", "assessmentSectionTitle");
                sectionFieldset.Controls.Add(legend);
            }

            // Rubric blocks are added before the parts, so their content sits above the section's
            // items and subsections.
            foreach (RubricBlock rb in QtiBuilder.QtiElement.RubricBlocks)
            {
                RubricBlockBuilder rbBuilder = new RubricBlockBuilder(this.QtiBuilder, rb, Renderer);
                rbBuilder.ControlGenerator.AddControlsToParent(sectionFieldset);
            }

            // A null parts list leaves just the fieldset, the heading and the rubric blocks.
            if (QtiBuilder.QtiElement.SectionParts != null)
            {
                foreach (SectionPart sp in QtiBuilder.QtiElement.SectionParts)
                {
                    if (sp is AssessmentItemRef)
                    {
                        AssessmentItemRefBuilder itemRefBuilder = new AssessmentItemRefBuilder(this.QtiBuilder, sp as AssessmentItemRef, this.Renderer);
                        itemRefBuilder.ControlGenerator.AddControlsToParent(sectionFieldset);
                    }
                    else if (sp is AssessmentSection)
                    {
                        AssessmentSectionBuilder sectionBuilder = new AssessmentSectionBuilder(this.QtiBuilder, sp as AssessmentSection, this.Renderer);
                        sectionBuilder.ControlGenerator.AddControlsToParent(sectionFieldset);
                    }
                    else
                    {
                        // Any part that is neither an item reference nor a section stops rendering
                        // with an exception instead of being skipped.
                        throw new NotSupportedException("Type not supported " + sp.GetType());
                    }
                }
            }
        }
    }
}
