/*
 * Forms the untyped tree of builders. Each node keeps its parent, the shared renderer and an
 * optional content package, and a constructor given a parent adds the new node to that parent's
 * child list. The virtual ExecuteResponse, SetManualScores and Response hooks do nothing here, and
 * subclasses override them to walk the children and record answers. AssessmentItemBuilder climbs
 * the parent links to find the enclosing item builder.
 */
using System;
using System.Collections.Generic;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder.Base
{
    public class BaseBuilder : IBaseBuilder
    {
        private readonly ContentPackage _contentPackage;
        private readonly IQtiRendererControl _renderer;
        private readonly IBaseBuilder _parentBuilder;

        protected readonly List<BaseBuilder> _baseBuilders = new List<BaseBuilder>();

        protected BaseBuilder(BaseBuilder parentBuilder, IQtiRendererControl renderer)
        {
            _parentBuilder = parentBuilder;
            _renderer = renderer;

            if (parentBuilder != null)
            {
                // Registration happens in this base constructor, so a child joins the list before
                // its subclass constructor has set its own fields. Children stay in creation
                // order, which is the order the recursive walks visit them.
                parentBuilder.AddChild(this);
            }
        }

        protected BaseBuilder(BaseBuilder parentBuilder, IQtiRendererControl renderer, ContentPackage contentPackage)
            : this(parentBuilder, renderer)
        {
            // Only this constructor sets the content package; nodes built with the other
            // constructor keep it null.
            _contentPackage = contentPackage;
        }

        private void AddChild(BaseBuilder baseBuilder)
        {
            _baseBuilders.Add(baseBuilder);
        }

        /// <summary>
        /// if current item is the same than the submitted item, create the assessment response. 
        /// do this recursivly for all controls
        /// </summary>
        /// <param name="submittedAt"></param>
        /// <param name="assessmentItemIdentifier">the current assessment item that was just submitted</param>
        public virtual void ExecuteResponse(DateTime submittedAt, string assessmentItemIdentifier)
        {
            // not all builder have to implement response
        }

        public virtual void SetManualScores()
        {
        }

        /// <summary>
        /// overwritten by some builders to create responses for QtiControl
        /// </summary>
        /// <param name="submittedAt"></param>
        protected virtual void Response(DateTime submittedAt)
        {
        }

        public List<BaseBuilder> Children
        {
            get { return _baseBuilders; }
        }

        public ContentPackage ContentPackage
        {
            get { return _contentPackage; }
        }

        public IQtiRendererControl Renderer
        {
            get { return _renderer; }
        }

        public IBaseBuilder ParentBuilder
        {
            get { return _parentBuilder; }
        }

        public AssessmentItemBuilder AssessmentItemBuilder
        {
            get
            {
                IBaseBuilder current = this;
                // The walk starts at this node, so an AssessmentItemBuilder finds itself. It
                // returns null when neither this node nor any ancestor is one, and it repeats the
                // walk on every read.
                while ((!(current is AssessmentItemBuilder)) && current != null)
                {
                    current = current.ParentBuilder;
                }

                AssessmentItemBuilder builder = null;
                if (current != null)
                {
                    builder = (AssessmentItemBuilder)current;
                }
                return builder;
            }
        }
    }
}
