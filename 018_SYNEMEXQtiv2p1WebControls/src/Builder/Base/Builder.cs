/*
 * Adds to the builder tree the typed QTI element and a lazily created control generator, and
 * implements the two recursive walks. ExecuteResponse lets a node record its answer only when its
 * enclosing item is the one just submitted, then passes the call on to every child.
 * SetManualScores updates results on each item builder and recurses the same way. Subclasses
 * supply the generator through CtrlGenerator and the answer capture through Response.
 */
using System;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder.Base
{
    public abstract class Builder<TQti> : BaseBuilder, IBuilder<TQti> where TQti : Qti
    {
        private IQtiWebControlGenerator<TQti> _controlGenerator;
        private readonly TQti _qti;

        protected abstract IQtiWebControlGenerator<TQti> CtrlGenerator();

        protected Builder(BaseBuilder parentBuilder, TQti qti, IQtiRendererControl renderer)
            : base(parentBuilder, renderer)
        {
            _qti = qti;
        }

        protected Builder(BaseBuilder parentBuilder, TQti qti, IQtiRendererControl renderer, ContentPackage contentPackage)
            : base(parentBuilder, renderer, contentPackage)
        {
            _qti = qti;
        }

        /// <summary>
        /// if current item is the same than the submitted item, create the assessment response. 
        /// do this recursivly for all controls
        /// </summary>
        /// <param name="submittedAt"></param>
        /// <param name="assessmentItemIdentifier">the current assessment item that was just submitted</param>
        public override void ExecuteResponse(DateTime submittedAt, string assessmentItemIdentifier)
        {
            // The item builder's parent must be an AssessmentItemRefBuilder or the cast throws. A
            // node without an enclosing item builder, or whose item builder has no parent, skips
            // Response but still recurses. The identifier comparison is ordinal and
            // case-sensitive.
            if (AssessmentItemBuilder != null && AssessmentItemBuilder.ParentBuilder != null &&
                 ((AssessmentItemRefBuilder)AssessmentItemBuilder.ParentBuilder).QtiElement.AssessmentItem.Identifier.Equals(
                 assessmentItemIdentifier))
            {
                Response(submittedAt);
            }

            // Children are visited even when this node did not match.
            foreach (BaseBuilder builder in _baseBuilders)
            {
                builder.ExecuteResponse(submittedAt, assessmentItemIdentifier);
            }
        }

        public override void SetManualScores()
        {
            AssessmentItemBuilder itemBuilder = this as AssessmentItemBuilder;
            if (itemBuilder != null)
            {
                itemBuilder.GetManualScoresAndUpdateResult();
            }

            foreach (BaseBuilder builder in _baseBuilders)
            {
                builder.SetManualScores();
            }
        }

        public IQtiWebControlGenerator<TQti> ControlGenerator
        {
            get
            {
                // CtrlGenerator runs on the first read only, so Response reads QtiControl from the
                // same generator instance that other code used.
                if (_controlGenerator == null)
                {
                    _controlGenerator = CtrlGenerator();
                }
                return _controlGenerator;
            }
        }

        public TQti QtiElement
        {
            get { return _qti; }
        }
    }
}
