/*
 * Renders a read-only "Your response:" block inside a conditionally refreshed UpdatePanel, showing
 * stored response text either as raw HTML or as HTML-encoded paragraphs. Every setting lives in
 * one string-keyed dictionary that is saved as control state, so it survives postbacks even with
 * view state off. When a translation callback is set and the text is not blank, the control
 * fetches per-language texts and adds either a label or an auto-postback drop-down. Changing the
 * drop-down stores the choice in control state, rebuilds the children and refreshes the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SYNEMEX.Qtiv2p1.WebControls.Base;

namespace SYNEMEX.Qtiv2p1.WebControls
{
	[DefaultProperty("Text"), ToolboxData("<{0}:LanguageTextControl runat=server></{0}:LanguageTextControl>")]
	public class LanguageTextControl
		: CompositeControl
	{
		/// <summary>
		/// Recreated on every CreateChildControls call. CreateTranslationDdl adds a trigger to it,
		/// so the panel must exist before the drop-down is built.
		/// </summary>
		protected UpdatePanel _updatePanel;

		private string cssClassForInputs = "";
		private QtiRendererControlBase.GetTranslationDictionaryForResponseItem _getTranslationDictionaryForResponseItemMethod;

		/// <summary>
		/// Holds every property value. It also holds the selected translation value, keyed by the
		/// drop-down ID.
		/// </summary>
		protected Dictionary<string, object> MyControlState = new Dictionary<string, object>();

		#region Constructors and Destructors
		public LanguageTextControl() { }
		#endregion

		#region Methods
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			// Without this registration ASP.NET never calls SaveControlState or LoadControlState,
			// and every setting would reset on postback.
			Page.RegisterRequiresControlState(this);
		}

		protected override object SaveControlState()
		{
			// MyControlState contains all state for the hosting control
			return MyControlState;
		}
		/// <summary>
		/// Replaces the whole dictionary, so any value assigned before control state loads is
		/// discarded.
		/// </summary>
		protected override void LoadControlState(object savedState)
		{
			// MyControlState contains all state for the hosting control
			MyControlState = (Dictionary<string, object>)savedState;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Only the getter is overridden and it just returns the base value; the setter stays
		/// inherited.
		/// </summary>
		public override ClientIDMode ClientIDMode
		{
			get
			{
				return base.ClientIDMode;
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		public bool RichText
		{
			get
			{
				if (!MyControlState.ContainsKey("RichText"))
				{
					MyControlState.Add("RichText", false);
				}
				// The stored value is parsed through ToString, so both a bool and a string such as
				// "True" work; anything unparseable reads as false.
				return bool.TryParse(MyControlState["RichText"].ToString(), out bool output) ? output : false;
			}
			set
			{
				if (!MyControlState.ContainsKey("RichText"))
				{
					MyControlState.Add("RichText", value);
				}
				else
				{
					MyControlState["RichText"] = value;
				}
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		public Guid AssessmentItemIdentifier
		{
			get
			{
				if (!MyControlState.ContainsKey("AssessmentItemIdentifier"))
				{
					MyControlState.Add("AssessmentItemIdentifier", Guid.Empty);
				}
				// A missing entry is first stored as Guid.Empty. A stored Guid round-trips through
				// ToString and Parse.
				return Guid.Parse(MyControlState["AssessmentItemIdentifier"].ToString());
			}
			set
			{
				if (!MyControlState.ContainsKey("AssessmentItemIdentifier"))
				{
					MyControlState.Add("AssessmentItemIdentifier", value);
				}
				else
				{
					MyControlState["AssessmentItemIdentifier"] = value;
				}
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		public string TextInteractionIdentifier
		{
			get
			{
				if (!MyControlState.ContainsKey("TextInteractionIdentifier"))
				{
					MyControlState.Add("TextInteractionIdentifier", "");
				}
				// Also forms the drop-down ID suffix, and that ID is the control state key for the
				// chosen translation.
				return MyControlState["TextInteractionIdentifier"].ToString();
			}
			set
			{
				if (!MyControlState.ContainsKey("TextInteractionIdentifier"))
				{
					MyControlState.Add("TextInteractionIdentifier", value);
				}
				else
				{
					MyControlState["TextInteractionIdentifier"] = value;
				}
			}
		}

		public string DefaultText
		{
			get
			{
				if (!MyControlState.ContainsKey("DefaultText"))
				{
					MyControlState.Add("DefaultText", "");
				}
				return MyControlState["DefaultText"].ToString();
			}
			set
			{
				if (!MyControlState.ContainsKey("DefaultText"))
				{
					MyControlState.Add("DefaultText", value);
				}
				else
				{
					MyControlState["DefaultText"] = value;
				}
			}
		}
		public string ResponseTextClasses
		{
			get
			{
				if (!MyControlState.ContainsKey("ResponseTextClasses"))
				{
					MyControlState.Add("ResponseTextClasses", "");
				}
				return MyControlState["ResponseTextClasses"].ToString();
			}
			set
			{
				if (!MyControlState.ContainsKey("ResponseTextClasses"))
				{
					MyControlState.Add("ResponseTextClasses", value);
				}
				else
				{
					MyControlState["ResponseTextClasses"] = value;
				}
			}
		}

		/// <summary>
		/// A delegate is not kept in control state, so it must be assigned on every request before
		/// child controls are created.
		/// </summary>
		public QtiRendererControlBase.GetTranslationDictionaryForResponseItem GetTranslationDictionaryForResponseItemMethod
		{
			get { return _getTranslationDictionaryForResponseItemMethod; }
			set { _getTranslationDictionaryForResponseItemMethod = value; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
		}

		protected override void CreateChildControls()
		{
			Controls.Clear();
			
			_updatePanel = new UpdatePanel();
			// In Conditional mode the panel refreshes only through its triggers or an explicit
			// Update call.
			_updatePanel.UpdateMode = UpdatePanelUpdateMode.Conditional;

			var responseCtrl = new HtmlGenericControl("div") { EnableViewState = false };
			responseCtrl.Attributes.Add("class", "response responseOuter");
			_updatePanel.ContentTemplateContainer.Controls.Add(responseCtrl);

			Controls.Add(_updatePanel);

			responseCtrl.Controls.Add(new HtmlGenericControl("label") { InnerText = "Your response:", EnableViewState = false });
			responseCtrl.Controls.Add(new LiteralControl("<br />") { EnableViewState = false });
			var responseTextDiv = new HtmlGenericControl("div");
			responseTextDiv.Attributes.Add("class", ResponseTextClasses);
			responseCtrl.Controls.Add(responseTextDiv);

			string textToRender = DefaultText;

			// Translations are looked up only when a callback exists and the default text is not
			// blank.
			if(GetTranslationDictionaryForResponseItemMethod != null && !string.IsNullOrWhiteSpace(textToRender))
			{
				var translationDictionary = GetTranslationDictionaryForResponseItemMethod(AssessmentItemIdentifier, TextInteractionIdentifier);

				// A null value marks the original-language entry, so at least one non-null
				// translation is needed to show any selector.
				if (translationDictionary != null && translationDictionary.Count > 0 && translationDictionary.Any(kvp => kvp.Value != null))
				{
					Control translationDdl = CreateTranslationDdl(translationDictionary);

					responseTextDiv.Controls.Add(translationDdl);

					// Example: {"en": null, "de": "Hallo"} yields drop-down values "default" and
					// "de". If "de" is selected, the rendered text becomes "Hallo".
					if (translationDdl != null && translationDdl is DropDownList && ((DropDownList)translationDdl).SelectedValue != "default" &&
						translationDictionary.ContainsKey(((DropDownList)translationDdl).SelectedValue))
					{
						textToRender = translationDictionary[((DropDownList)translationDdl).SelectedValue] ?? "";
					}
					else if (translationDictionary.Count == 1)
					{
						textToRender = translationDictionary.First().Value ?? textToRender;
					}
				}
			}
			
			// With RichText on, the text is inserted unencoded as markup.
			responseTextDiv.Controls.Add(new Literal() { Text = RichText ? textToRender : FormatNonHTMLText(textToRender), EnableViewState = false });
		}
		#endregion
		#region Methods

		/// <summary>
		/// Each call adds a leading space, so starting from "" then adding "a" gives " a".
		/// </summary>
		internal void AddClass(string cssClass)
		{
			cssClassForInputs = cssClassForInputs + " " + cssClass;
		}

		/// <summary>
		/// Example: "a\r\n\r\nb" is encoded, then each line break becomes a paragraph boundary,
		/// giving "&lt;p&gt;a&lt;/p&gt;&lt;p&gt;&lt;/p&gt;&lt;p&gt;b&lt;/p&gt;". The empty
		/// paragraph is then filled with &amp;nbsp; so it still takes up space. Without
		/// Page.Application the text is returned unchanged.
		/// </summary>
		protected string FormatNonHTMLText(string fileText)
		{
			if (Page.Application != null)
			{
				string output =
					"<p>" +
						Page.Server.HtmlEncode(fileText).Replace("\r\n", "</p><p>").Replace("\n", "</p><p>") +
					"</p>";
				return output.Replace("<p></p>", "<p>&nbsp;</p>");
			}
			else
			{
				return fileText;
			}
		}

		/// <summary>
		/// Each key is a language. The first item is "&lt;lang&gt; (original text)" when exactly
		/// one entry has a null value, and "Original text (language unknown)" otherwise. That
		/// item's value is always "default", and each translated language uses its key as the
		/// value.
		/// </summary>
		protected Control CreateTranslationDdl(Dictionary<string, string> translationDictionary)
		{
			// If more than one option is in the dictionary (the original; it is always there), create and bind a drodown.
			if (translationDictionary.Count > 1)
			{
				Dictionary<string, string> ddlDictionary = new Dictionary<string, string>();
				KeyValuePair<string, string>? keyValuePair = translationDictionary.Count(kvp => kvp.Value == null) == 1 ? translationDictionary.Single(kvp => kvp.Value == null) : (KeyValuePair<string, string>?)null;

				if (keyValuePair.HasValue)
				{
					ddlDictionary.Add(keyValuePair.Value.Key + " (original text)", "default");
				}
				else
				{
					ddlDictionary.Add("Original text (language unknown)", "default");
				}

				Dictionary<string, string> translationDdlDictionary = translationDictionary.Where(kvp => kvp.Value != null)
																							.ToDictionary(kvp => kvp.Key + " (translated text)", kvp => kvp.Key);
				IEnumerable<KeyValuePair<string, string>> dataSource = ddlDictionary.Union(translationDdlDictionary);

				// Uses a static client ID built from the interaction identifier, so two controls
				// with the same identifier would collide.
				string ddlId = "ddlTranslation" + TextInteractionIdentifier;
				DropDownList ddl = new DropDownList() { ID = ddlId, DataSource = dataSource, DataTextField = "Key", DataValueField = "Value", ClientIDMode = ClientIDMode.Static };
				AddClassTo(ddl, "translationDropdown");
				ddl.DataBind();

				// Restores the choice saved by InteractionLanguageChanged on a previous postback.
				string interactionLanguage = GetInteractionLanguage(ddlId);
				if (!string.IsNullOrWhiteSpace(interactionLanguage))
				{
					ddl.SelectedValue = interactionLanguage;
				}

				ddl.AutoPostBack = true;
				ddl.SelectedIndexChanged += InteractionLanguageChanged;
				// Ties the drop-down's change event to the panel so the response re-renders
				// through an asynchronous postback. This needs a ScriptManager on the page.
				AsyncPostBackTrigger trigger = new AsyncPostBackTrigger();
				trigger.ControlID = ddl.UniqueID;
				trigger.EventName = "SelectedIndexChanged";
				_updatePanel.Triggers.Add(trigger);

				ScriptManager.GetCurrent(this.Page).RegisterAsyncPostBackControl(ddl);

				return ddl;
			}
			// Otherwise, that is only the original is in the dictionary, create a label with the original text.
			else if (translationDictionary.Count == 1)
			{
				// With a single entry, a null value means the text is the original; otherwise it
				// is a translation.
				string translation = translationDictionary.First().Value == null ? translationDictionary.First().Key + " (original text)" :
																					 translationDictionary.First().Key + " (translated text)";
				return new HtmlGenericControl("p") { InnerText = translation };
			}

			// Reached only for an empty dictionary, which CreateChildControls never passes in.
			return null;
		}
		#endregion

		#region Event Handling Methods
		/// <summary>
		/// Saves the new selection under the drop-down ID, rebuilds the children so
		/// CreateTranslationDdl restores that selection, then calls Update to send the new content.
		/// </summary>
		public void InteractionLanguageChanged(object sender, EventArgs e)
		{
			MyControlState[((DropDownList)sender).ID] = ((DropDownList)sender).SelectedValue;

			CreateChildControls();

			_updatePanel.Update();
		}
		#endregion

		#region Internal and Protected Methods
		/// <summary>
		/// Returns null when no selection has been stored yet.
		/// </summary>
		internal string GetInteractionLanguage(string interactionDropdownId)
		{
			if (MyControlState.ContainsKey(interactionDropdownId))
			{
				return MyControlState[interactionDropdownId].ToString();
			}
			return null;
		}

		/// <summary>
		/// Adds the class attribute when it is missing, otherwise appends a space and the new class
		/// to the existing value.
		/// </summary>
		protected static void AddClassTo(WebControl control, string cssClass)
		{
			if (!control.Attributes.Keys.Cast<string>().Contains("class"))
			{
				control.Attributes.Add("class", cssClass);
			}
			else
			{
				control.Attributes["class"] += " " + cssClass;
			}
		}
		#endregion
	}
}
