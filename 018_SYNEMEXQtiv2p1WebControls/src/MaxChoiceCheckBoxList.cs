/*
 * Extends the standard checkbox list with minimum and maximum selection counts that are enforced
 * in the browser. The limits, a text and an option order live in one dictionary persisted through
 * control state, so they survive postbacks even with view state off. When the list is data bound,
 * each item gets an onclick call carrying the current MaxChoices and MinChoices values. At
 * pre-render a script defining that call is registered under a fixed key.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion

namespace SYNEMEX.Qtiv2p1.WebControls
{
    /// <summary>
    /// Extension of checkboxlist to allow maxchoices to be specified and to render for maxchoices
    /// </summary>
    [DefaultProperty("Text"), ToolboxData("<{0}:MaxChoiceCheckBoxList runat=server></{0}:MaxChoiceCheckBoxList>")]
    public class MaxChoiceCheckBoxList : CheckBoxList
    {
        /// <summary>
        /// Holds every persisted property by name; LoadControlState replaces it wholesale with the
        /// dictionary saved on the previous request.
        /// </summary>
        protected Dictionary<string, Object> MyControlState = new Dictionary<string, object>();

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Without this registration SaveControlState and LoadControlState are not called, and
            // the dictionary starts empty on each postback.
            this.Page.RegisterRequiresControlState(this);
        }

        protected override Object SaveControlState()
        {
            return MyControlState;
        }

        protected override void LoadControlState(object savedState)
        {
            MyControlState = (Dictionary<string, Object>)savedState;
        }


        [
        Bindable(true),
       Category("Appearance"),
       DefaultValue(""),
       Localizable(true)
        ]
        public string Text
        {
            get
            {
                if (!MyControlState.ContainsKey("Text"))
                {
                    MyControlState.Add("Text", "");
                }
                return MyControlState["Text"] as string;
            }
            set
            {
                if (!MyControlState.ContainsKey("Text"))
                {
                    MyControlState.Add("Text", value);
                }
                else
                {
                    MyControlState["Text"] = value;
                }
            }
        }

        [
        Bindable(true),
       Category("Appearance"),
       DefaultValue("")
        ]
        public int MaxChoices
        {
            get
            {
                // The default is the item count at the moment of the first read and is then
                // stored, so reading it before items exist fixes it at 0 for later requests.
                if (!MyControlState.ContainsKey("MaxChoices"))
                {
                    MyControlState.Add("MaxChoices", Items.Count);
                }
                return Convert.ToInt32(MyControlState["MaxChoices"]);
            }
            set
            {
                if (!MyControlState.ContainsKey("MaxChoices"))
                {
                    MyControlState.Add("MaxChoices", value);
                }
                else
                {
                    MyControlState["MaxChoices"] = value;
                }
            }
        }

        [
        Bindable(true),
       Category("Appearance"),
       DefaultValue("")
        ]
        public int MinChoices
        {
            get
            {
                if (!MyControlState.ContainsKey("MinChoices"))
                {
                    // A default minimum of 1 means the client script refuses to uncheck the last
                    // checked box.
                    MyControlState.Add("MinChoices", 1);
                }
                return Convert.ToInt32(MyControlState["MinChoices"]);
            }
            set
            {
                if (!MyControlState.ContainsKey("MinChoices"))
                {
                    MyControlState.Add("MinChoices", value);
                }
                else
                {
                    MyControlState["MinChoices"] = value;
                }
            }
        }

        [
        Bindable(true),
       Category("Appearance"),
       DefaultValue("")
        ]
        public string[] OptionOrder
        {
            get
            {
                if (!MyControlState.ContainsKey("OptionOrder"))
                {
                    // The default is an array of nulls sized to the item count at first read.
                    MyControlState.Add("OptionOrder", new string[Items.Count]);
                }
                return (string[])MyControlState["OptionOrder"];
            }
            set
            {
                if (!MyControlState.ContainsKey("OptionOrder"))
                {
                    MyControlState.Add("OptionOrder", value);
                }
                else
                {
                    MyControlState["OptionOrder"] = value;
                }
            }
        }

        protected override void OnDataBound(EventArgs e)
        {
            base.OnDataBound(e);
            // The limits are baked into each item's script text here, so changing MaxChoices or
            // MinChoices after binding has no effect on the rendered handlers until the list is
            // bound again; with MaxChoices 2 and MinChoices 1 the call ends in ", 2, 1)".
            foreach (ListItem item in Items)
            {
                string js = $"return AllowCheckUncheck(this.parentElement.id, this.id, this.checked, {MaxChoices}, {MinChoices})"; //onclick should be last
                item.Attributes.Add("onclick", js);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            const string key = "MaxChoiceCheckboxList";
            Type type = GetType();
            // A disabled list gets no script, and the fixed key stops the block from being added
            // twice for this control type.
            if (!Page.ClientScript.IsClientScriptBlockRegistered(type, key) && Enabled)
            {
                // AllowCheckUncheck counts the checked boxes after the click has changed the
                // clicked one. Checking past MaxVal unchecks the first other checked box in
                // document order: with A and B checked and a maximum of 2, checking C clears A.
                // Unchecking returns false when the count left would be below MinVal. The prefix
                // helper returns an id unchanged if it already starts with this control's
                // naming-container client id; otherwise it prepends that id and the separator.
                string js = @"
function ChkSelected(CheckBoxListClientID)
{
    var CheckedCount=0;
    var CheckBoxList = document.getElementById (CheckBoxListClientID);
    var CheckBoxes = CheckBoxList.getElementsByTagName('input');
    var i=0;
    for (i=0; i < CheckBoxes.length; i++){
        if(CheckBoxes[i].type == 'checkbox' && CheckBoxes[i].checked==true){
            CheckedCount ++;
        }
    }
    return CheckedCount;
}

function PrependQTINamingContainerToClientID(CheckBoxListClientID)
{
	if (CheckBoxListClientID.lastIndexOf('" + NamingContainer.ClientID + @"', 0) === 0){
		return CheckBoxListClientID;
	}
	return '" + NamingContainer.ClientID + ClientIDSeparator.ToString() + @"' + CheckBoxListClientID;
}

function AllowCheckUncheck(CheckBoxListClientID, ThisCheckBoxClientId, CheckBoxIsChecked, MaxVal, MinVal)
{
	var CheckedCount = ChkSelected(CheckBoxListClientID);
	if (CheckBoxIsChecked)
	{
        if (CheckedCount > MaxVal)
        {
            //uncheck first checkbox that isn't this one
            UncheckFirstCheckedExcept(CheckBoxListClientID, ThisCheckBoxClientId)
        }	
        return true;
	}
	else
	{
		return CheckedCount >= MinVal;
	}
	
}

function UncheckFirstCheckedExcept(CheckBoxListClientId, CheckBoxClientId)
{
    var CheckBoxList = document.getElementById (CheckBoxListClientId);
    var CheckBoxes = CheckBoxList.getElementsByTagName('input');
    var i=0;
    for (i=0; i < CheckBoxes.length; i++){
        if(CheckBoxes[i].type == 'checkbox' && CheckBoxes[i].checked==true && CheckBoxes[i].id != CheckBoxClientId){
            CheckBoxes[i].checked = false;
            return;
        }
    }
}


";
                ScriptManager.RegisterStartupScript(this, type, key, js, true);
            }
        }
    }
}
