/*
 * Wraps a rendered QTI element in an HTML tag and records which QTI type it holds, so descendants
 * can find their enclosing element by walking up the control tree. The identifier, package path
 * and string sequence live in one dictionary kept in control state, which the page saves and
 * restores across postbacks once OnInit registers the control. Containers given a navigation mode
 * mark the boundary that decides whether a child counts as being in non-linear navigation.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Web;

namespace SYNEMEX.Qtiv2p1.WebControls
{
    public class AssessmentElementContainerControl : HtmlGenericControl
    {
        /// <summary>
        /// Compared for exact equality in ContainsQtiType, so a container recorded with a base type
        /// does not match a derived type argument.
        /// </summary>
        private readonly Type _containsQtiType;

        /// <summary>
        /// Whole-dictionary control state: every property below reads and writes a key here, so
        /// values survive postbacks even with view state off.
        /// </summary>
        protected Dictionary<string, object> MyControlState = new Dictionary<string,object>();

        public AssessmentElementContainerControl(string tagName, Type type) : base(tagName)
        {
            _containsQtiType = type;
        }

        /// <summary>
        /// Records the runtime type of the element, so a derived instance is stored as the derived
        /// type; qtiElement must not be null.
        /// </summary>
        public AssessmentElementContainerControl(string tagName, Qti qtiElement) : base (tagName)
        {
            _containsQtiType = qtiElement.GetType();
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Without this registration SaveControlState and LoadControlState are never called,
            // and the dictionary starts empty on each postback.
            Page.RegisterRequiresControlState(this);
        }

        protected override object SaveControlState()
        {
            return MyControlState;
        }

        protected override void LoadControlState(object savedState)
        {
            // Replaces the dictionary wholesale with the one saved on the previous request, so
            // keys set before this point are dropped.
            this.MyControlState = (Dictionary<string, object>) savedState;
        }

        public string QtiElementIdentifier
        {
            get
            {
                // Reading an unset key first adds it with null, so the indexer below cannot throw.
                if (!MyControlState.ContainsKey("QtiElementIdentifier")) { MyControlState.Add("QtiElementIdentifier", null); }
                return MyControlState["QtiElementIdentifier"] as string;
            }
            set
            {
                if (!MyControlState.ContainsKey("QtiElementIdentifier")) { MyControlState.Add("QtiElementIdentifier", value); return; }
                MyControlState["QtiElementIdentifier"] = value;
            }
        }

        public string PackageBaseHrefPath
        {
            get
            {
                if (!MyControlState.ContainsKey("PackageBaseHrefPath")) { MyControlState.Add("PackageBaseHrefPath", null); }
                return MyControlState["PackageBaseHrefPath"] as string;
            }
            set
            {
                if (!MyControlState.ContainsKey("PackageBaseHrefPath")) { MyControlState.Add("PackageBaseHrefPath", value); return; }
                MyControlState["PackageBaseHrefPath"] = value;
            }
        }

        public string[] StringSequence
        {
            get
            {
                if (!MyControlState.ContainsKey("StringSequence"))
                {
                    MyControlState.Add("StringSequence", null);
                }

                return MyControlState["StringSequence"] as string[];
            }
            set
            {
                if (!MyControlState.ContainsKey("StringSequence"))
                {
                    MyControlState.Add("StringSequence", value);
                    return;
                }

                MyControlState["StringSequence"] = value;
            }
        }

        public bool ContainsQtiType<T>() where T : Qti
        {
            return typeof(T).Equals(_containsQtiType);
        }

        /// <summary>
        /// A container counts as a navigation boundary once NavigationMode holds any value, linear
        /// or not.
        /// </summary>
        internal bool IsNavModeContainer
        {
            get { return NavigationMode != null; }
        }

        internal Enums.NavigationMode? NavigationMode { get; set; }
        internal Enums.SubmissionMode? SubmissionMode { get; set; }

        /// <summary>
        /// Checks childControl itself first, then each parent, and returns the nearest container
        /// whose recorded type is exactly T. It returns null once the root is passed without a
        /// match. childControl must not be null.
        /// </summary>
        internal static AssessmentElementContainerControl GetQtiElementContainerControl<T>(Control childControl) where T : Qti
        {
            AssessmentElementContainerControl minDiv;
            var currentControl = childControl;
            bool containedIsMinDiv;

            do
            {
                minDiv = currentControl as AssessmentElementContainerControl;
                containedIsMinDiv = minDiv != null && minDiv.ContainsQtiType<T>();
                currentControl = currentControl.Parent;
            } while (!containedIsMinDiv && currentControl != null);

            return containedIsMinDiv ? minDiv : null;
        }

        /// <summary>
        /// Same upward walk, but it stops at the nearest container with a navigation mode, so an
        /// inner linear container hides an outer non-linear one.
        /// </summary>
        private static AssessmentElementContainerControl GetNavModeContainer(Control control)
        {
            AssessmentElementContainerControl container;
            var containedIsMinDiv = false;

            do
            {
                container = control as AssessmentElementContainerControl;
                containedIsMinDiv = container != null && container.IsNavModeContainer;
                control = control.Parent;
            } while (!containedIsMinDiv && control != null);

            return containedIsMinDiv ? container : null;
        }

        /// <summary>
        /// Only the nearest navigation container decides: the result is false when there is none or
        /// its mode is not NonLinear.
        /// </summary>
        protected internal static bool ControlIsInsideNavigationModeNonLinear(Control control)
        {
            var container = GetNavModeContainer(control);
            if (container == null)
            {
                return false;
            }

            return container.NavigationMode != null && container.NavigationMode.Value == Enums.NavigationMode.NonLinear;
        }
    }
}
