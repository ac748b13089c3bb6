/*
 * Renders a two-level choice as a pair of drop-down lists. The first list holds primary categories
 * cut out of each option's Text, and the second holds the options themselves, keyed by Identifier.
 * Options, preselection, CSS class and identifier are kept in a control-state dictionary that
 * survives postbacks. CreateChildControls builds and binds both server lists with a disabled
 * placeholder and a trailing NONE_ entry. OnPreRender registers shared client helpers and a
 * per-instance module that restores the selection and refills the second list whenever the first
 * one changes in the browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Choices;
using SYNEMEX.Qtiv2p1.Interactions;

namespace SYNEMEX.Qtiv2p1.WebControls
{
    [ToolboxData("<{0}:MaxChoiceCheckBoxList runat=server></{0}:MaxChoiceCheckBox>")]

    [DefaultProperty("Text")]
    public class MultiLevelDropDownList : CompositeControl
    {
        /// <summary>
        /// Set in OnPreRender from InteractionIdentifier, so each instance registers its own script
        /// block.
        /// </summary>
        string scriptKeyForThisControlInstance = "";
        string cssClassForInputs = "";

        protected Dictionary<string, object> MyControlState = new Dictionary<string, object>();
        protected DropDownList _primaryList;
        protected DropDownList _secondaryList;

        /// <summary>
        /// Format template for the per-instance module. {0} is the options array, {1} the
        /// preselected identifier, {2} and {3} the client IDs of the primary and secondary lists,
        /// and {4} the identifier that names the module on window. Literal braces are doubled
        /// because string.Format consumes single ones.
        /// </summary>
        private string scriptsForThisControlInstance = @"
        window['multilevelDropdownModule{4}'] = function () {{
            var options = [
{0}
            ];
            var firstList;
            var secondList;
            var selectedValue = '{1}';
            function initialise() {{
                firstList = $(""#{2}"");
                secondList = $(""#{3}"");
                firstList.show();
                firstList.prop(""disabled"", false); 

                if (!selectedValue || selectedValue == '') {{
                    firstList.val('-');
                    secondList.prop(""disabled"", true);
                }}
                else {{
                    $.each(options, function () {{
                        if (this.Identifier == selectedValue){{
                            if(selectedValue.lastIndexOf(otherPrefix, 0) === 0){{
                                firstList.val(selectedValue);
                            }}
                            else{{
                                firstList.val(multiLevelDropdownGetPrimaryPartFrom(this.Text));
                            }}
                            
                            setSecondDropdown();
                            secondList.val(this.Identifier);
                        }}
                    }});
                }}

                firstList.change(function () {{ setSecondDropdown(); }});
            }}
            function setSecondDropdown() {{
                multiLevelDropdownSetSecondDropdown(firstList, secondList, options);
            }}

            return{{
                initialise: initialise,
                setSecondDropdown: setSecondDropdown
            }}
        }}();

        $(document).ready(function () {{
            window['multilevelDropdownModule{4}'].initialise();
        }});
";

        /// <summary>
        /// Key shared by every instance for the helper script below, unlike the per-instance key
        /// built in OnPreRender.
        /// </summary>
        string scriptKeyForAllInstances = "multiLevelDropdownScriptKey";

        /// <summary>
        /// Helpers shared by all instances. The delimiter comes from
        /// ChoiceInteraction.MultilevelDelimiter, and option text is parsed as delimiter, primary
        /// part, delimiter, secondary part. A NONE_ prefix marks an option that is listed directly
        /// in the first list.
        /// </summary>
        string scriptsForAllInstances = @"
        var multiLevelDropdownDelimiter = '" + ChoiceInteraction.MultilevelDelimiter + @"';
        var otherPrefix = 'NONE_'
        if (!String.prototype.startsWith) {
            Object.defineProperty(String.prototype, 'startsWith', {
                value: function(search, pos) {
                    return this.substr(!pos || pos < 0 ? 0 : +pos, search.length) === search;
                }
            });
        }

        function multiLevelDropdownSetSecondDropdown(firstList, secondList, options) {

            secondList.find('option').remove();

            //To allow multi-dropdown with other, uncomment these lines (and other lines with the same comment, and fix the issue with not recording the selected option if 'other' is selected
            if(firstList.val() && firstList.val().lastIndexOf(otherPrefix, 0) === 0){//IE compatible startswith
            //     secondList.append($(""<option />"").val(firstList.val()).text('Please select'));           
            }
            else{
                secondList.append($(""<option />"").val('-').text('Please select'));
            }

            
            //secondList.options[0].prop(""disabled"", true); 

            if (!firstList.val() || firstList.val() == '' || firstList.val == '-')
            {
                secondList.val('-');
                secondList.prop(""disabled"", true); 
            }
            //else if(firstList.val().lastIndexOf(otherPrefix, 0) === 0){
            //     secondList.val(firstList.val());
            //    secondList.prop(""disabled"", true);                
            //}
            else
            {
                $.each(options, function () {
                    if (this.Text.startsWith(multiLevelDropdownDelimiter + firstList.val()) || this.Identifier.startsWith(firstList.val()))
                    {
                        secondList.append($(""<option />"").val(this.Identifier).text(multiLevelDropdownGetSecondaryPartFrom(this.Text)));
                    }
                });

                if(firstList.val().lastIndexOf(otherPrefix, 0) === 0){
                    secondList.val(firstList.val());
                    secondList.prop(""disabled"", false);                   
                }
                else{
                    secondList.val('-');
                    secondList.prop(""disabled"", false); 
                }
            }
        };

        function multiLevelDropdownGetPrimaryPartFrom(optionText)
        {
            if (optionText.lastIndexOf(otherPrefix, 0) === 0 || optionText.lastIndexOf('Other', 0) === 0){
                return optionText;
            }

            var firstDelimiter = optionText.indexOf(multiLevelDropdownDelimiter);
            var secondDelimiter = optionText.indexOf(multiLevelDropdownDelimiter, firstDelimiter + 1);

            //TODO: account for no delimiter or single delimiter
            if (secondDelimiter > 0 && secondDelimiter < optionText.length)
            {
                return optionText.substring(firstDelimiter + 1, secondDelimiter);
            }
            return '-'; //selects 'Please Select' option
        };

        function multiLevelDropdownGetSecondaryPartFrom(optionText)
        {
            var firstDelimiter = optionText.indexOf(multiLevelDropdownDelimiter);
            var secondDelimiter = optionText.indexOf(multiLevelDropdownDelimiter, firstDelimiter + 1);

            //TODO: account for no delimiter or single delimiter
            if (secondDelimiter > 0 && secondDelimiter < optionText.length)
            {
                return optionText.substring(secondDelimiter + 1);
            }
            return optionText;
        };
        ";

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Needed so SaveControlState and LoadControlState run; otherwise Options and the
            // preselection would be lost between requests.
            Page.RegisterRequiresControlState(this);
        }

        protected override object SaveControlState()
        {
            return MyControlState;
        }

        protected override void LoadControlState(object savedState)
        {
            // Replaces the dictionary with the copy saved on the previous request.
            this.MyControlState = (Dictionary<string, object>) savedState;
        }

        [Bindable(true)]
        [DefaultValue("")]
        [Category("Appearance")]
        [Localizable(true)]
        public string Text
        {
            get
            {
                // A missing key is added with a default on first read, so the indexer cannot
                // throw; Text defaults to empty and Options below defaults to null.
                if (!MyControlState.ContainsKey("Text")) { MyControlState.Add("Text", ""); }
                return MyControlState["Text"] as string;
            }
            set
            {
                if (!MyControlState.ContainsKey("Text")) { MyControlState.Add("Text", value); return; }
                MyControlState["Text"] = value;
            }
        }
            
        [Bindable(true)]
        [DefaultValue("")]
        [Category("Appearance")]
        public List<SimpleChoice> Options
        {
            get
            {
                if (!MyControlState.ContainsKey("Options")) { MyControlState.Add("Options", null); }
                return (List<SimpleChoice>)MyControlState["Options"];
            }
            set
            {
                if (!MyControlState.ContainsKey("Options")) { MyControlState.Add("Options", value); return; }
                MyControlState["Options"] = value;
            }
        }

        /// <summary>
        /// Identifier chosen on the server and written into the client module so the browser can
        /// restore both lists. It is distinct from SelectedOption, which reads the posted secondary
        /// list.
        /// </summary>
        private string PreSelectedOption
        {
            get
            {
                if (!MyControlState.ContainsKey("SelectedOption")) { MyControlState.Add("SelectedOption", ""); }
                return MyControlState["SelectedOption"].ToString();
            }
            set
            {
                if (!MyControlState.ContainsKey("SelectedOption")) { MyControlState.Add("SelectedOption", value); return; }
                MyControlState["SelectedOption"] = value;
            }
        }


        public string SelectedOption
        {
            get
            {
                // Building the children first means the value comes from the secondary list's
                // posted selection, not from stored state.
                EnsureChildControls();

                return _secondaryList == null ? null : _secondaryList.SelectedValue;
            }
            set
            {
                // A value that matches no option identifier is ignored, leaving both lists and
                // PreSelectedOption unchanged.
                if (Options.Any(o => o.Identifier == value))
                {
                    PreSelectedOption = value;
                    EnsureChildControls();
                    if (value == null) return;
                    if (_primaryList != null)
                    {
                        _primaryList.ClearSelection();
                        // The first list is pointed at the category that GetPrimaryPartFrom
                        // derives from the matching option's Text, so the pair agrees before any
                        // client script runs.
                        _primaryList.SelectedValue = GetPrimaryPartFrom(Options.Where(o => o.Identifier == value).FirstOrDefault()?.Text);
                    }
                    if (_secondaryList != null)
                    {
                        _secondaryList.ClearSelection();
                        _secondaryList.SelectedValue = value;
                    }
                }
            }
        }

        [Bindable(true)]
        [DefaultValue("")]
        [Category("Appearance")]
        [Localizable(true)]
        public string CssClassForInputs
        {
            get
            {
                if (!MyControlState.ContainsKey("CssClassForInputs")) { MyControlState.Add("CssClassForInputs", ""); }
                return MyControlState["CssClassForInputs"] as string;
            }
            set
            {
                if (!MyControlState.ContainsKey("CssClassForInputs")) { MyControlState.Add("CssClassForInputs", value); return; }
                MyControlState["CssClassForInputs"] = value;
            }
        }

        public DropDownList FirstList
        {
            get
            {
                // Forces the children to exist before the list is handed out.
                this.EnsureChildControls();
                return _primaryList;
            }
        }

        public DropDownList SecondList
        {
            get
            {
                return _secondaryList;
            }
        }

        [Bindable(true)]
        [DefaultValue("")]
        [Category("Appearance")]
        public string InteractionIdentifier
        {
            get
            {
                if (!MyControlState.ContainsKey("InteractionIdentifier")) { MyControlState.Add("InteractionIdentifier", ""); }
                return MyControlState["InteractionIdentifier"].ToString();
            }
            set
            {
                if (!MyControlState.ContainsKey("InteractionIdentifier")) { MyControlState.Add("InteractionIdentifier", value); return; }
                MyControlState["InteractionIdentifier"] = value;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            scriptKeyForThisControlInstance = InteractionIdentifier + "scriptKey";

            Type cstype = this.GetType();
            // Disabled controls get no client script, so their lists keep whatever state the
            // server rendered.
            if (!Page.ClientScript.IsClientScriptBlockRegistered(cstype, scriptKeyForAllInstances) && this.Enabled)
            {
                ScriptManager.RegisterStartupScript(this, cstype, scriptKeyForAllInstances, scriptsForAllInstances, true);
            }

            // Builds the JavaScript array entries with every string escaped by
            // JavaScriptStringEncode, so quotes in option text cannot end the literal. For
            // example, two options give "{Text:'a', Identifier: 'x'}, {Text:'b', Identifier: 'y'},
            // ".
            var optionString = string.Concat(Options.Select(o => "{Text:'" + HttpUtility.JavaScriptStringEncode(o.Text) + "', Identifier: '" + HttpUtility.JavaScriptStringEncode(o.Identifier) + "'}, "));
            if (!Page.ClientScript.IsClientScriptBlockRegistered(cstype, scriptKeyForThisControlInstance) && this.Enabled)
            {
                // These IDs match those given to the lists in CreateChildControls with static
                // client ID mode, which is what lets the jQuery selectors find the rendered
                // elements.
                ScriptManager.RegisterStartupScript(this, cstype, scriptKeyForThisControlInstance,
                    string.Format(scriptsForThisControlInstance, optionString,
                        HttpUtility.JavaScriptStringEncode(PreSelectedOption ?? ""),
                        HttpUtility.JavaScriptStringEncode(InteractionIdentifier + "pdd"),
                        HttpUtility.JavaScriptStringEncode(InteractionIdentifier + "sdd"),
                        HttpUtility.JavaScriptStringEncode(InteractionIdentifier)), true);
            }
        }

        /// <summary>
        /// Server counterpart of the client multiLevelDropdownGetPrimaryPartFrom. It returns the
        /// text between the first two delimiters, the whole text for a NONE_ prefix, or '-' when
        /// there is no non-empty middle part.
        /// </summary>
        private string GetPrimaryPartFrom(string optionText)
        {
            if (optionText.StartsWith("NONE_"))
            {
                return optionText;
            }
            var firstDelimiter = optionText.IndexOf(ChoiceInteraction.MultilevelDelimiter);
            var secondDelimiter = optionText.IndexOf(ChoiceInteraction.MultilevelDelimiter, firstDelimiter + 1);
            // index is the length of the middle part. With delimiters at 0 and 7, index is 6 and
            // the six characters from position 1 are returned. With no second delimiter IndexOf
            // yields -1, index goes negative and '-' is returned. Adjacent delimiters give 0,
            // which also yields '-'.
            var index = secondDelimiter - (firstDelimiter + 1);

            if (index > 0 && index < optionText.Length)
            {
                return optionText.Substring(firstDelimiter + 1, index);
            }
            return "-";
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps repeated calls from stacking duplicate lists.
            Controls.Clear();

            var pContainer = new HtmlGenericControl("p");
            // Static client ID mode makes the rendered ids equal to the assigned IDs, which are
            // what the client script selects by.
            pContainer.ClientIDMode = ClientIDMode.Static;
            pContainer.ID = "p" + InteractionIdentifier;
            Controls.Add(pContainer);

            // One primary category per distinct middle part; texts that yield '-' or blank are
            // dropped.
            var primaryOptions = Options?.Select(o => GetPrimaryPartFrom(o.Text)).Where(t => !string.IsNullOrWhiteSpace(t) && t != "-").Distinct().ToList();

            _primaryList = new DropDownList()
            {
                ID = InteractionIdentifier + "pdd",
                DataSource = primaryOptions,
                ClientIDMode = ClientIDMode.Static,
                CssClass = "primaryList_" + InteractionIdentifier + " " + CssClassForInputs
            };

            // Bound without DataTextField, so each category string serves as both text and value.
            _primaryList.DataBind();

            pContainer.Controls.Add(_primaryList);

            _secondaryList = new DropDownList
            {
                ID = InteractionIdentifier + "sdd",
                ClientIDMode = ClientIDMode.Static,
                CssClass = "secondaryList_" + InteractionIdentifier + " " + CssClassForInputs
            };
            // The second list starts with every option, and the client script replaces its entries
            // with the matching subset when a category is picked.
            _secondaryList.DataSource = Options;
            _secondaryList.DataTextField = "Text";
            _secondaryList.DataValueField = "Identifier";
            _secondaryList.DataBind();
            
            pContainer.Controls.Add(_secondaryList);
            
            // The client helpers treat the placeholder value '-' as no choice, and the disabled
            // attribute stops it being picked again in the browser.
            var pleaseSelectPrimary = new ListItem("Please select", "-");
            pleaseSelectPrimary.Attributes.Add("disabled", "disabled");

            // Inserted after DataBind, because binding replaces the existing items.
            _primaryList.Items.Insert(0, pleaseSelectPrimary);
            _primaryList.ClearSelection();
            _primaryList.SelectedIndex = 0;

            // An option whose Identifier starts with NONE_ is also offered directly at the end of
            // the first list, keyed by its identifier.
            var noneItem = Options.FirstOrDefault(o => o.Identifier.StartsWith("NONE_"));

            if (noneItem != null)
            {
                var noneControl = new ListItem(noneItem.Text, noneItem.Identifier);
                _primaryList.Items.Insert(_primaryList.Items.Count, noneControl);
            }

            var pleaseSelectSecondary = new ListItem("Please select", "-");
            pleaseSelectSecondary.Attributes.Add("disabled", "disabled");

            _secondaryList.Items.Insert(0, pleaseSelectSecondary);
            _secondaryList.ClearSelection();
            _secondaryList.SelectedIndex = 0;

            // The first list renders disabled, and the client initialise function re-enables and
            // shows it, so it can only be used while script runs.
            _primaryList.Enabled = false;
            _secondaryList.Enabled = true;
        }
    }
}
