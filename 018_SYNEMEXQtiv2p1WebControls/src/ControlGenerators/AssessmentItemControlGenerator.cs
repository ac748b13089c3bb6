/*
 * Builds the web controls for one assessment item: a fieldset holding a title legend, optional
 * suppression and mandatory notices, the item body and a score area. AddCtrlsToParent drives the
 * work. It first uses the rendering mode and access mode to decide whether anything is drawn at
 * all. It then calls the Create and Add helpers in the order their output appears in the fieldset,
 * and hands the body to an ItemBodyBuilder whose generator fills the same fieldset. In
 * score-editing modes the score dropdown is kept in ScoreControl and, when marking of all items is
 * enforced, paired with a validator registered on the renderer.
 */
using SYNEMEX.Compression;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.ActionModels;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.CustomControls;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using QtiWebControlGenerators = SYNEMEX.Qtiv2p1.WebControls;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    public class AssessmentItemControlGenerator : QtiWebControlGenerator<AssessmentItem>
    {
        public AssessmentItemControlGenerator(AssessmentItemBuilder item, IQtiRendererControl renderer)
            : base(item, renderer)
        {
        }

        /// <summary>
        /// True when the item has a body and the current mode puts this item on the page. The tests
        /// run left to right, so the null check on atr comes before any member of atr is read, and
        /// OnePage mode needs no test renderer at all. In Section mode the item must be in the flat
        /// list of the renderer's current section; in ItemOnPage mode its identifier must match the
        /// renderer's current item.
        /// </summary>
        private bool RenderItemBody
        {
            get
            {
                var atr = this.Renderer as RenderAssessmentTest;

                return this.QtiBuilder.QtiElement.ItemBody != null && (
                    this.ItemMode == QtiWebControlGenerators.AssessmentItemMode.OnePage // Render items all on one page
                    || atr == null // No assessment object
                    || atr.Assessment is AssessmentItem // Rendering a single item
                    || (ItemMode == QtiWebControlGenerators.AssessmentItemMode.Section // In rendering a section with this item in
                    && atr.CurrentAssessmentSection.GetAssessmentItemsFlatList().Contains(this.QtiBuilder.QtiElement))
                    || (ItemMode == QtiWebControlGenerators.AssessmentItemMode.ItemOnPage // Rendering the single current item
                    && atr.CurrentAssessmentItem.Identifier == this.QtiBuilder.QtiElement.Identifier));
            }
        }

        /// <summary>
        /// Scores show only in the Result, ResultEditScore and FilteredEditScore modes, and never
        /// when the renderer suppresses scores; MultipleResult is not one of these modes.
        /// </summary>
        private bool RenderScores
        {
            get
            {
                return ((RenderingMode == WebControls.RenderingMode.Result || RenderingMode == WebControls.RenderingMode.ResultEditScore || RenderingMode == WebControls.RenderingMode.FilteredEditScore) 
                    && !Renderer.SuppressScores);
            }
        }

        protected override void AddCtrlsToParent(Control parent)
        {
            // The pre-load badge marks a suppressed question in result-style modes, including
            // MultipleResult, and goes in the legend; it requires the item to carry a suppression
            // action.
            bool showPreLoadSuppressionBadge = (RenderingMode == WebControls.RenderingMode.Result || RenderingMode == WebControls.RenderingMode.ResultEditScore || RenderingMode == WebControls.RenderingMode.FilteredEditScore || RenderingMode == WebControls.RenderingMode.MultipleResult)
                    && QtiBuilder.QtiElement != null && QtiBuilder.QtiElement.QuestionSuppressionAction != null;
            // The post-load badge applies in answering and preview modes, and in MultipleResult,
            // only when the renderer's access mode is INSTR_RESPOND; it is placed inside the
            // suppression footer rather than the legend.
            bool showPostLoadSuppressionBadge = ((RenderingMode == WebControls.RenderingMode.Extend || RenderingMode == WebControls.RenderingMode.Preview || RenderingMode == WebControls.RenderingMode.Default || RenderingMode == WebControls.RenderingMode.MultipleResult))
                    && (QtiBuilder.QtiElement != null && QtiBuilder.QtiElement.QuestionSuppressionAction != null) && Renderer.AccessMode == AccessMode.INSTR_RESPOND;

            // A suppressed item viewed in a result-style mode produces no controls at all, not
            // even its fieldset.
            if (showPreLoadSuppressionBadge && Renderer.AccessMode == AccessMode.SUPPRESSED)
            {
                return;
            }

            // FilteredEditScore lists only items that need marking, so an item without such
            // interactions is left out entirely.
            if(RenderingMode == WebControls.RenderingMode.FilteredEditScore && !QtiBuilder.QtiElement.HasInteractionsRequiringMarking())
            {
                return;
            }

            AssessmentElementContainerControl fieldset = CreateAndAddFieldset(parent);
            HtmlGenericControl legend = CreateLegend();
            // The badge is null when the item has no suppression action; the legend gets it only
            // when showPreLoadSuppressionBadge holds, which requires that action, and the footer
            // checks for null.
            HtmlGenericControl badgeControl = CreateHideBadge(legend);

            if (showPreLoadSuppressionBadge)
            {
                legend.Controls.Add(badgeControl);
            }

            fieldset.Controls.Add(legend);

            if (ItemMode == AssessmentItemMode.ItemOnPage)
            {
                AddProgressControl(fieldset);
            }

            if (RenderItemBody)
            {
                // The footers are added before the body builder runs, so they appear above the
                // item's content in the fieldset.
                if (showPostLoadSuppressionBadge)
                {
                    CreateAndAddSuppressionFooter(fieldset, badgeControl);
                }

                if(QtiBuilder.QtiElement.QuestionMandatoryAction != null)
                {
                    // The mandatory notice is shown only while answering or previewing (Default,
                    // Extend, Preview), never in a result mode.
                    if(RenderingMode == WebControls.RenderingMode.Default || RenderingMode == WebControls.RenderingMode.Extend || RenderingMode == WebControls.RenderingMode.Preview)
                    {
                        CreateAndAddMandatoryFooter(fieldset);
                    }
                }

                // The body builder takes this item builder as its parent and adds its controls
                // straight into the same fieldset.
                ItemBodyBuilder bb = new ItemBodyBuilder(this.QtiBuilder, QtiBuilder.QtiElement.ItemBody, this.Renderer);
                bb.ControlGenerator.AddControlsToParent(fieldset);
            }

            if (RenderScores)
            {
                // candidateScore is read from the stored assessment result for this item's
                // identifier, and maxScore is the item's total available score; both feed either
                // the editable or the read-only score display.
                var candidateScore = InteractionResultFinder.GetCandidateScoreFromAssessmentResult(AssessmentResult, QtiBuilder.QtiElement.Identifier, false);
                var maxScore = QtiBuilder.QtiElement.GetTotalScore();
                if (ScoreEditcontrolsNeeded(maxScore))
                {
                    // An editable score needs an item result to edit; without one, a no-response
                    // message takes the place of the dropdown.
                    if (AssessmentResult.ItemResults.Any(ir => ir.Identifier == QtiBuilder.QtiElement.Identifier))
                    {
                        var manualMarkingScore = QtiBuilder.QtiElement.GetMaxManuallyMarkedScoreWithResult(AssessmentResult);

                        // A null or zero manually marked maximum leaves the score area empty:
                        // neither a dropdown nor a read-only score is rendered for this item.
                        if (manualMarkingScore.GetValueOrDefault() > 0)
                        {
                            // WholeRangeForQuestion lets the marker pick from zero up to the full
                            // total, instead of only the manual-marking band above the current
                            // score.
                            AddScoreEditControls(fieldset, candidateScore, manualMarkingScore.Value, maxScore, QtiBuilder.QtiElement.Identifier, (MarkingMode == ManualMarkingMode.WholeRangeForQuestion));
                        }
                    }
                    else
                    {
                        DisplayNoResponseScoreMessage(fieldset);
                    }
                }
                else
                {
                    DisplayScore(fieldset, candidateScore, maxScore);
                }
            }
        }

        /// <summary>
        /// Editing is offered only when the item needs manual marking for this result, the mode is
        /// ResultEditScore or FilteredEditScore, and the item is worth more than zero. For example,
        /// a manually marked item worth 0 returns false and falls through to the read-only display,
        /// which then adds the zeroAvailableScore class.
        /// </summary>
        private bool ScoreEditcontrolsNeeded(double maxScore)
        {
            // No marks available for this question, so no need to manually marked it.
            if (QtiBuilder.QtiElement.RequiresManualMarkingWithResult(AssessmentResult))
            {
                if (RenderingMode == WebControls.RenderingMode.ResultEditScore || RenderingMode == WebControls.RenderingMode.FilteredEditScore)
                {
                    return maxScore > 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds a span showing the mandatory action's message, styled with that action's own CSS
        /// class; both values are read through QbBaseAction.
        /// </summary>
        private HtmlGenericControl CreateAndAddMandatoryFooter(AssessmentElementContainerControl fieldset)
        {
            HtmlGenericControl div = new HtmlGenericControl("span")
            {
                InnerText = ((QtiBuilder.QtiElement.QuestionMandatoryAction) as QbBaseAction).Message,
                EnableViewState = false
            };

            div.Attributes.Add("class", ((QtiBuilder.QtiElement.QuestionMandatoryAction) as QbBaseAction).CssClass);

            fieldset.Controls.Add(div);

            return div;
        }

        /// <summary>
        /// Adds a div with the suppression message and the fixed suppressed-question class, nesting
        /// the hide badge inside it when one was made.
        /// </summary>
        private HtmlGenericControl CreateAndAddSuppressionFooter(AssessmentElementContainerControl fieldset, HtmlGenericControl hideBadge)
        {
            HtmlGenericControl div = new HtmlGenericControl("div")
            {
                InnerText = ((QtiBuilder.QtiElement.QuestionSuppressionAction) as QbBaseAction).Message,
                EnableViewState = false
            };

            div.Attributes.Add("class", "suppressed-question");

            if (hideBadge != null)
            {
                div.Controls.Add(hideBadge);
            }

            fieldset.Controls.Add(div);

            return div;
        }

        /// <summary>
        /// Builds a self-closing i element whose title and class come from the suppression action,
        /// giving an icon with a tooltip; it returns null when the item has no such action.
        /// </summary>
        private HtmlGenericControl CreateHideBadge(HtmlGenericControl legend)
        {
            HtmlGenericControl badgeControl = null;

            if (QtiBuilder.QtiElement.QuestionSuppressionAction != null)
            {
                badgeControl = new HtmlGenericControlWithSelfClose("i")
                {
                    EnableViewState = false
                };
                badgeControl.Attributes.Add("title",((QtiBuilder.QtiElement.QuestionSuppressionAction) as QbBaseAction).ToolTip);
                badgeControl.Attributes.Add("class", ((QtiBuilder.QtiElement.QuestionSuppressionAction) as QbBaseAction).CssClass);
            }

            return badgeControl;
        }

        /// <summary>
        /// Starts from the item's own title and swaps in a translated one when the enclosing
        /// section offers translations and the renderer supplies a translation delegate. A null
        /// translation keeps the original title, and the null-conditional chain means an item with
        /// no parent reference or section also keeps it.
        /// </summary>
        private HtmlGenericControl CreateLegend()
        {
            string title = QtiBuilder.QtiElement.Title;

            if (QtiBuilder.QtiElement.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true)
            {
                // When a section has translations, the renderer must be a RenderAssessmentTest,
                // because this direct cast throws for any other renderer type.
                var rta = ((RenderAssessmentTest)Renderer);
                if (rta.GetTranslatedTextMethod != null)
                {
                    // The lookup is keyed by the section identifier, the field name Title and the
                    // item's GUID identifier.
                    title = rta.GetTranslatedTextMethod.Invoke(QtiBuilder.QtiElement.ParentAssessmentItemRef.Section.Identifier, "Title", QtiBuilder.QtiElement.GuidIdentifier, null, null) ?? title;
                }
            }

            var legend = new HtmlGenericControl("div")
            {
                InnerText = title,
                EnableViewState = false
            };

            legend.Attributes.Add("class", "assessmentItemTitle");

            return legend;
        }

        private AssessmentElementContainerControl CreateAndAddFieldset(Control parent)
        {
            // The ID joins the parent's ID and the item identifier; for example, parent sec1 and
            // item Q3 give sec1_Q3, which keeps sibling items with different identifiers apart.
            // The fieldset is attached to the parent before any children are added to it.
            var fieldset = new AssessmentElementContainerControl("fieldset", QtiBuilder.QtiElement)
            {
                ID = parent.ID + "_" + QtiBuilder.QtiElement.Identifier,
                QtiElementIdentifier = QtiBuilder.QtiElement.Identifier,
                PackageBaseHrefPath = QtiBuilder.QtiElement.PackageBaseHrefPath
            };

            fieldset.Attributes.Add("class", "qtiAssessmentItem");
            parent.Controls.Add(fieldset);

            return fieldset;
        }

        /// <summary>
        /// Builds an editable score row: a dropdown of whole-number scores, a slash and the total,
        /// plus an optional warning and an optional validator. markFromZero is the whole-range
        /// choice passed in from AddCtrlsToParent.
        /// </summary>
        private void AddScoreEditControls(System.Web.UI.Control container, float candidateScore, float manualMarkingScore, double totalScore, string itemId,
            bool markFromZero)
        {
            // Display a warning message if this question also contains automatically marked elements.
            if (markFromZero && manualMarkingScore < totalScore)
            {
                // A manual maximum below the total means part of the total is marked
                // automatically, yet in whole-range mode the dropdown still spans the full total.
                var reMarkWarning = new HtmlGenericControl("p");
                reMarkWarning.Attributes.Add("class", "remark-alert");
                var icon = new HtmlGenericControl("i");
                icon.Attributes.Add("class", "fa fa-exclamation-triangle");
                reMarkWarning.Controls.Add(icon);
                var strong = new HtmlGenericControl("strong");
                strong.InnerText = "Please note: ";
                reMarkWarning.Controls.Add(strong);
                var text = new Literal();
                text.Text = @"Care should be taken when re-marking this question as it contains both automatically marked and manually marked elements.";
                reMarkWarning.Controls.Add(text);
                container.Controls.Add(reMarkWarning);
            }

            var div = new HtmlGenericControl("div");
            div.Attributes.Add("class", "score scoreEdit");

            var scoreLabel = new HtmlGenericControl("span") { InnerText = "Score: ", EnableViewState = false };
            scoreLabel.Attributes.Add("class", "scoreLabel");

            var lblScore = new System.Web.UI.HtmlControls.HtmlGenericControl("span");

            var ddlScore = new DropDownList() { ID = "ddlScoreEdit_" + itemId };

            if ((this.Renderer as QtiRendererControlBase).EnforceMarkAll)
            {
                // The placeholder value -1 matches the validator's InitialValue below, so leaving
                // the placeholder selected fails validation when marking every item is enforced.
                ddlScore.Items.Add(new ListItem("-", "-1"));
            }

            // Whole-range mode offers 0 up to the total. Otherwise the band starts at the current
            // score, grows by the manual-marking maximum and is capped at the total: candidate 3,
            // manual 4 and total 10 give 3 to 7, while candidate 8 gives 8 to 10. The int casts
            // truncate fractional scores, so 2.5 becomes 2.
            int rangeEnd = markFromZero ? (int)totalScore : Math.Min((int)candidateScore + (int)manualMarkingScore, (int)totalScore);

            for (int s = markFromZero ? 0 : (int)candidateScore; s <= rangeEnd; s++)
            {
                ddlScore.Items.Add(new ListItem(s.ToString(), s.ToString()));
            }

            // A score of zero leaves the first entry selected, which is the placeholder when one
            // was added; otherwise the current truncated score is preselected.
            if (candidateScore > 0)
            {
                ddlScore.SelectedValue = ((int)candidateScore).ToString();
            }
            lblScore.Controls.Add(ddlScore);
            // Keeps the dropdown in ScoreControl, so it can be reached outside this method.
            this.ScoreControl = ddlScore;

            lblScore.Attributes.Add("class", "candidateScore");

            var scoreDivisor = new HtmlGenericControl("span")
            { InnerText = "/", EnableViewState = false };
            scoreDivisor.Attributes.Add("class", "scoreDivisor");

            var scoreAvailable = new HtmlGenericControl("span")
            { InnerText = totalScore.ToString(), EnableViewState = false };
            scoreAvailable.Attributes.Add("class", "scoreAvailable");

            div.Controls.Add(scoreLabel);
            div.Controls.Add(lblScore);
            div.Controls.Add(scoreDivisor);
            div.Controls.Add(scoreAvailable);

            container.Controls.Add(div);

            // The validator is added only in the same case that added the placeholder entry above.
            if ((this.Renderer as QtiRendererControlBase).EnforceMarkAll)
            {
                string title = QtiBuilder.QtiElement.Title;
                // As in CreateLegend, a missing parent item reference or section keeps the item's
                // own title.
                if (QtiBuilder.QtiElement.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true)
                {
                    var rta = ((RenderAssessmentTest)Renderer);
                    if (rta.GetTranslatedTextMethod != null)
                    {
                        title = rta.GetTranslatedTextMethod.Invoke(QtiBuilder.QtiElement.ParentAssessmentItemRef.Section.Identifier, "Title", QtiBuilder.QtiElement.GuidIdentifier, null, null) ?? title;
                    }
                }

                div.Controls.Add(new Literal() { Text = " " });

                // ValidationGroup is set to the renderer's ClientID, which ties this validator to
                // that renderer's group; the error message names the item title, translated when
                // possible.
                var reqScore = new RequiredFieldValidator()
                {
                    ControlToValidate = ddlScore.ID,
                    ErrorMessage = "Please select a score for '" + title + "'",
                    Text = " Please select a score",
                    InitialValue = "-1",
                    ID = "rqItemScore_" + itemId,
                    ValidationGroup = ((CompositeControl)this.Renderer).ClientID,
                    CssClass = QtiRendererControlBase.ValidatorCssClass
                };

                div.Controls.Add(reqScore);

                // Only a RenderAssessmentTest keeps a Validators list, so other renderers get the
                // validator only within the page.
                if (this.Renderer is RenderAssessmentTest)
                {
                    (this.Renderer as RenderAssessmentTest).Validators.Add(reqScore);
                }
            }
        }

        /// <summary>
        /// Used when an item needs score editing but has no stored result; the message text comes
        /// from the renderer.
        /// </summary>
        private void DisplayNoResponseScoreMessage(Control container)
        {
            var div = new HtmlGenericControl("div")
            { EnableViewState = false };
            div.Attributes.Add("class", "score");

            var lblScore = new HtmlGenericControl("span")
            { InnerText = Renderer.NoResponseScoreMessage, EnableViewState = false };
            lblScore.Attributes.Add("class", "scoreLabel");

            div.Controls.Add(lblScore);

            container.Controls.Add(div);
        }

        /// <summary>
        /// Read-only score row showing the candidate score over the total; an item worth zero or
        /// less also gets the zeroAvailableScore class.
        /// </summary>
        private void DisplayScore(Control container, float candidateScore, double totalScore)
        {
            var div = new HtmlGenericControl("div")
            { EnableViewState = false };

            if (totalScore > 0)
            {
                div.Attributes.Add("class", "score");
            }
            else
            {
                div.Attributes.Add("class", "score zeroAvailableScore");
            }

            var scoreLabel = new HtmlGenericControl("span")
            { InnerText = "Score: ", EnableViewState = false };
            scoreLabel.Attributes.Add("class", "scoreLabel");
            var scoreResult = new HtmlGenericControl("span")
            { InnerText = candidateScore.ToString(), EnableViewState = false };
            scoreResult.Attributes.Add("class", "candidateScore");
            var scoreDivisor = new HtmlGenericControl("span")
            { InnerText = "/", EnableViewState = false };
            scoreDivisor.Attributes.Add("class", "scoreDivisor");
            var scoreAvailable = new HtmlGenericControl("span")
            { InnerText = totalScore.ToString(), EnableViewState = false };
            scoreAvailable.Attributes.Add("class", "scoreAvailable");

            div.Controls.Add(scoreLabel);
            div.Controls.Add(scoreResult);
            div.Controls.Add(scoreDivisor);
            div.Controls.Add(scoreAvailable);

            container.Controls.Add(div);
        }

        private void AddProgressControl(Control fieldset)
        {
            AssessmentTest ass = this.Renderer.Assessment as AssessmentTest;
            if (ass == null)
            {
                return;
            }

            int itemPosition = ass.GetAssessmentItemsFlatList().FindIndex(
                ai => ai.Identifier == QtiBuilder.QtiElement.Identifier);
        }

        private bool IsFirstItemIn(Qti assessment)
        {
            if (assessment is AssessmentTest)
            {
                return (assessment as AssessmentTest).IsFirstAssessmentItem(QtiBuilder.QtiElement);
            }
            else if (assessment is AssessmentSection)
            {
                return (assessment as AssessmentSection).IsFirstAssessmentItem(QtiBuilder.QtiElement);
            }
            else if (assessment is TestPart)
            {
                return (assessment as TestPart).IsFirstAssessmentItem(QtiBuilder.QtiElement);
            }

            return false;
        }

        private bool IsLastItemIn(Qti assessment)
        {
            if (assessment is AssessmentTest)
            {
                return (assessment as AssessmentTest).IsLastAssessmentItem(QtiBuilder.QtiElement);
            }
            else if (assessment is AssessmentSection)
            {
                return (assessment as AssessmentSection).IsLastAssessmentItem(QtiBuilder.QtiElement);
            }
            else if (assessment is TestPart)
            {
                return (assessment as TestPart).IsLastAssessmentItem(QtiBuilder.QtiElement);
            }

            return false;
        }
    }
}
