/*
 * Builds a date and/or time entry: a paragraph holding a date text box, an hour-and-minute box, or
 * both, plus a range validator for the date. ResponseFormat, AllowedValues, DateFormat and
 * ValidationGroup persist in a control-state dictionary and are read when CreateChildControls
 * builds the children. They must therefore be set before anything triggers EnsureChildControls,
 * including reading or writing DateValue or TimeValue. The validator's bounds come from the
 * server's current day at build time. DateValue and TimeValue read and write the text boxes
 * directly and store no value of their own.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Base;

#endregion


namespace SYNEMEX.Qtiv2p1.WebControls
{ 
    /// <summary>
    /// Control that's used to control user entry of dates (optionally including time)
    /// </summary>
    [DefaultProperty("Text"), ToolboxData("<{0}:QtiDateTimeControl runat=server></{0}:QtiDateTimeControl>")]
    public class QtiDateTimeControl : CompositeControl
    {
        RangeValidator _validationControl;
        /// <summary>
        /// Null when ResponseFormat is Time, since only Date and DateTime create the date box.
        /// </summary>
        TextBox _dateText;
        /// <summary>
        /// Not part of control state: it starts empty on each request, and classes added with
        /// AddClass reach only children built after the call.
        /// </summary>
        private string cssClassForInputs = "";
        protected Dictionary<string, Object> MyControlState = new Dictionary<string, object>();
        /// <summary>
        /// The single time input; null when ResponseFormat is Date.
        /// </summary>
        TextBox _timeTextH;
        TextBox _timeTextM;
        TextBox _timeTextS;        

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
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

        [Bindable(true)]
        [DefaultValue(null)]        
        public DateValidationValues? AllowedValues
        {
            get
            {
                // The stored value is read back through its string form, so the conversion works
                // whether the dictionary holds the enum itself or its name; an absent or null
                // entry gives null.
                if (MyControlState.ContainsKey("AllowedValues") && MyControlState["AllowedValues"] != null)
                {
                    return (DateValidationValues)Enum.Parse(typeof(DateValidationValues), MyControlState["AllowedValues"].ToString());
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (!MyControlState.ContainsKey("AllowedValues"))
                {
                    MyControlState.Add("AllowedValues", value);
                }
                else
                {
                    MyControlState["AllowedValues"] = value;
                }
            }
        }
        
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Localizable(true)
        ]
        public DateTime? DateValue
        {
            get
            {
                EnsureChildControls();
                DateTime tempDT;
                // Parsing uses the exact DateFormat pattern in the invariant culture, so text in
                // any other layout, an empty box, or a missing date box all give null.
                if (_dateText != null && !String.IsNullOrEmpty(_dateText.Text) && DateTime.TryParseExact(_dateText.Text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out tempDT))
                {
                    return tempDT;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                EnsureChildControls();
                // Assigning null leaves the box's current text unchanged instead of clearing it.
                if (value.HasValue)
                {
                    if (_dateText != null)
                    {
                        _dateText.Text = value.Value.ToString(DateFormat);
                    }
                }
            }
        }

        //if using client validation, cann't set minmax values directly because those need to be adapted to the present time, which requires servercontrol
        public RangeValidator Validator
        {
            // Null until child controls have been created, and it stays null when ResponseFormat
            // is Time.
            get { return _validationControl; }
        }

        public string ValidationGroup
        {
            get
            {
                // Returns null if never set; the value reaches the validator only when child
                // controls are built.
                if (MyControlState.ContainsKey("ValidationGroup"))
                {
                    return MyControlState["ValidationGroup"].ToString();
                }
                else return null;
            }
            set
            {
                if (!MyControlState.ContainsKey("ValidationGroup"))
                {
                    MyControlState.Add("ValidationGroup", value);
                }
                else
                {
                    MyControlState["ValidationGroup"] = value;
                }
            }
        }

        public TimeSpan? TimeValue
        {
            get
            {
                EnsureChildControls();
                TimeSpan tempTS;
                // Only the hour box is read; its Time text mode supplies hours and minutes
                // together, so "14:05" parses to 14 h 5 min, while an empty, unparseable or absent
                // box gives null.
                if (_timeTextH != null && !String.IsNullOrEmpty(_timeTextH.Text) && TimeSpan.TryParse(_timeTextH.Text, out tempTS))
                {
                    return tempTS;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                EnsureChildControls();
                if (value.HasValue)
                {
                    if (_timeTextH != null)
                    {
                        // Writes two-digit hours and minutes, so 9 h 30 min becomes "09:30";
                        // seconds are dropped.
                        _timeTextH.Text = value.Value.ToString(@"hh\:mm");
                    }                    
                }
            }
        }


        [
        Category("Appearance"),
        Bindable(true),
        DefaultValue("date")
        ]
        public DateTimeFormat ResponseFormat
        {
            get
            {
                // The first read stores Date, which fixes the default in control state from then
                // on; the string round trip through Enum.Parse accepts either an enum value or its
                // name.
                if (!MyControlState.ContainsKey("ResponseFormat"))
                {
                    MyControlState.Add("ResponseFormat", DateTimeFormat.Date);
                }
                return (DateTimeFormat)Enum.Parse(typeof(DateTimeFormat), MyControlState["ResponseFormat"].ToString());
            }
            set
            {
                if (!MyControlState.ContainsKey("ResponseFormat"))
                {
                    MyControlState.Add("ResponseFormat", value);
                }
                else
                {
                    MyControlState["ResponseFormat"] = value;
                }                
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Method to be used to retrieve local datetime")]
        public QtiRendererControlBase.DateTimeMethod ToLocalDateTimeMethod
        {
            get
            {
                if (MyControlState.ContainsKey("DateTimeMethod"))
                {
                    // The as-cast gives null when nothing of that type is stored.
                    return MyControlState["DateTimeMethod"] as QtiRendererControlBase.DateTimeMethod;
                }
                else return null;
            }
            set
            {
                if (!MyControlState.ContainsKey("DateTimeMethod"))
                {
                    MyControlState.Add("DateTimeMethod", value);
                }
                else
                {
                    MyControlState["DateTimeMethod"] = value;
                }
            }
        }




        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Date format to be used (.Net conventions)")]
        public string DateFormat
        {
            get
            {
                // The fallback is the current culture's short date pattern, and it also replaces
                // an empty stored value; once stored, later requests keep the pattern of the
                // culture seen first.
                string defaultVal = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                if (!MyControlState.ContainsKey("DateFormat"))
                {
                    MyControlState.Add("DateFormat", defaultVal);
                    return defaultVal;
                }
                else if (String.IsNullOrEmpty(MyControlState["DateFormat"].ToString()))
                {
                    MyControlState["DateFormat"] = defaultVal;
                    return defaultVal;
                }
                else
                {
                    return MyControlState["DateFormat"].ToString();
                }
            }
            set
            {
                if (!MyControlState.ContainsKey("DateFormat"))
                {
                    MyControlState.Add("DateFormat", value);
                }
                else
                {
                    MyControlState["DateFormat"] = value;
                }
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Date format to be used (javascript conventions)")]
        public string JavascriptDateFormat
        {
            get
            {
                // The derived default lowercases every "M" and then turns each "yy" pair into "y",
                // so "dd/MM/yyyy" becomes "dd/mm/yy". Like DateFormat, it is stored on first read,
                // so a later change to DateFormat does not alter it unless the stored value is
                // empty.
                string defaultVal = DateFormat.Replace("M", "m").Replace("yy", "y");
                if (!MyControlState.ContainsKey("JavascriptDateFormat"))
                {
                    MyControlState.Add("JavascriptDateFormat", defaultVal);
                    return defaultVal;
                }
                else if (String.IsNullOrEmpty(MyControlState["JavascriptDateFormat"].ToString()))
                {
                    MyControlState["JavascriptDateFormat"] = defaultVal;
                    return defaultVal;
                }
                else
                {
                    return MyControlState["JavascriptDateFormat"].ToString();
                }
            }
            set
            {
                if (!MyControlState.ContainsKey("JavascriptDateFormat"))
                {
                    MyControlState.Add("JavascriptDateFormat", value);
                }
                else
                {
                    MyControlState["JavascriptDateFormat"] = value;
                }
            }
        }

        /// <summary>
        /// Validator bounds are written in this pattern, and the validator is set to read them
        /// culture-invariantly, so they parse the same under any page culture.
        /// </summary>
        public string CultureNeutralDateFormat => "yyyy/MM/dd";

        public void AddClass(string className)
        {
            // Each call puts a space before the name, so AddClass("a") then AddClass("b") gives "
            // a b", which can be appended directly after other class names.
            cssClassForInputs = cssClassForInputs + " " + className;
        }

        
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // In static mode the rendered id equals ID with no container prefix; the child boxes
            // likewise use static ids of ID plus "_DateText" or "_TimeTextH".
            ClientIDMode = ClientIDMode.Static;
        }

        protected override void CreateChildControls()
        {
            // Clearing first makes a rebuild replace the children instead of duplicating them.
            Controls.Clear();


            HtmlGenericControl outerPara = new HtmlGenericControl("p");
            Controls.Add(outerPara);

            //controls to build value selection date
            if (ResponseFormat == DateTimeFormat.Date || ResponseFormat == DateTimeFormat.DateTime)
            {
                //box for entering date

                string dateTagSelect = "";
                // Tags the date box with a class naming the allowed range; with None or null the
                // class list is "datepicker date short " followed by any added classes.
                if (AllowedValues != null)
                {
                    switch (AllowedValues.Value)
                    {
                        case DateValidationValues.Future:
                            dateTagSelect = "futureonly";
                            break;
                        case DateValidationValues.FutureExceptToday:
                            dateTagSelect = "futuretoday";
                            break;
                        case DateValidationValues.Past:
                            dateTagSelect = "pastonly";
                            break;
                        case DateValidationValues.PastExceptToday:
                            dateTagSelect = "pasttoday";
                            break;
                        case DateValidationValues.Today:
                            dateTagSelect = "today";
                            break;
                        default:
                            break;
                    }
                }

                _dateText = new TextBox()
                {
                    ID = ID + "_DateText",
                    ClientIDMode = ClientIDMode.Static,
                    CssClass = "datepicker date short " + dateTagSelect + cssClassForInputs,
                    EnableViewState = true
                };
                
                // The placeholder shows the .NET DateFormat pattern itself, for example
                // "dd/MM/yyyy".
                _dateText.Attributes.Add("placeholder", DateFormat); //html5 placeholder attribute
                outerPara.Controls.Add(_dateText);
            }
            //spacing if both date and time
            if (ResponseFormat == DateTimeFormat.DateTime)
            {
                outerPara.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));                
            }

            //controls to build value selection for time
            if (ResponseFormat == DateTimeFormat.Time || ResponseFormat == DateTimeFormat.DateTime)
            {
                //box for entering hour
                _timeTextH = new TextBox() { ID = ID + "_TimeTextH", ClientIDMode = ClientIDMode.Static, TextMode = TextBoxMode.Time, EnableViewState = true, CssClass = cssClassForInputs };
                _timeTextH.Attributes.Add("placeholder", "hh:mm"); //html5 placeholder attribute
                outerPara.Controls.Add(_timeTextH);
            }
            if (ResponseFormat == DateTimeFormat.Date || ResponseFormat == DateTimeFormat.DateTime)
            {
                //add validators                
                _validationControl = new RangeValidator();
                _validationControl.ID = "valDate_" + ID;
                // The validator and the date box share this control as their naming container, so
                // the box's bare ID is enough to locate it.
                _validationControl.ControlToValidate = _dateText.ID;
                _validationControl.Display = ValidatorDisplay.Static;
                _validationControl.Type = ValidationDataType.Date;
                _validationControl.CssClass = QtiRendererControlBase.ValidatorCssClass;
                _validationControl.CultureInvariantValues = true;

                // Bounds are taken from DateTime.Today while the children are built. Future starts
                // the day after today and FutureExceptToday starts at today itself. Past ends the
                // day before today and PastExceptToday ends at today. Today pins both bounds to
                // the current day, and the open ends use DateTime.MinValue or DateTime.MaxValue.
                if (AllowedValues.HasValue && AllowedValues.Value != DateValidationValues.None)
                {
                    switch (AllowedValues.Value)
                    {
                        case DateValidationValues.Future:
                            _validationControl.MinimumValue = DateTime.Today.AddDays(1).ToString(CultureNeutralDateFormat);

                            _validationControl.MaximumValue = DateTime.MaxValue.ToString(CultureNeutralDateFormat);
                            _validationControl.Text = " Please enter a date in the future. You will not be able to move on from this question or save your progress until you have corrected this field.";
                            break;
                        case DateValidationValues.FutureExceptToday:
                            _validationControl.MinimumValue = DateTime.Today.ToString(CultureNeutralDateFormat);
                            _validationControl.MaximumValue = DateTime.MaxValue.ToString(CultureNeutralDateFormat);
                            _validationControl.Text = " Please enter the current date or a date in the future. You will not be able to move on from this question or save your progress until you have corrected this field.";
                            break;
                        case DateValidationValues.Past:
                            _validationControl.MaximumValue = DateTime.Today.AddDays(-1).ToString(CultureNeutralDateFormat);
                            _validationControl.MinimumValue = DateTime.MinValue.ToString(CultureNeutralDateFormat);
                            _validationControl.Text = " Please enter a date in the past. You will not be able to move on from this question or save your progress until you have corrected this field.";
                            break;
                        case DateValidationValues.PastExceptToday:
                            _validationControl.MaximumValue = DateTime.Today.ToString(CultureNeutralDateFormat);
                            _validationControl.MinimumValue = DateTime.MinValue.ToString(CultureNeutralDateFormat);
                            _validationControl.Text = " Please enter the current date or a date in the past. You will not be able to move on from this question or save your progress until you have corrected this field.";
                            break;
                        case DateValidationValues.Today:
                            _validationControl.MaximumValue = DateTime.Today.ToString(CultureNeutralDateFormat);
                            _validationControl.MinimumValue = DateTime.Today.ToString(CultureNeutralDateFormat);
                            _validationControl.Text = " Please enter the current date. You will not be able to move on from this question or save your progress until you have corrected this field.";
                            break;
                        // A value outside the listed cases leaves both bounds unset.
                        default:
                            break;
                    }
                }
                else
                {
                    // With no range restriction the bounds span the whole DateTime range, so the
                    // validator rejects only text that does not convert to a date.
                    _validationControl.MaximumValue = DateTime.MaxValue.ToString(CultureNeutralDateFormat);
                    _validationControl.MinimumValue = DateTime.MinValue.ToString(CultureNeutralDateFormat);
                    _validationControl.Text = " Please enter a valid date. You will not be able to move on from this question or save your progress until you have corrected this field.";
                }
                
                
                outerPara.Controls.Add(_validationControl);

                // Takes whatever ValidationGroup holds at build time, which is null if it was
                // never set.
                _validationControl.ValidationGroup = ValidationGroup;
            }
        }
    }
}
