/*
 * Replaces the table markup of an ASP.NET Login control with div, p, label, input and span
 * elements. During OnInit the adapter hooks the control's LoggedIn and LoginError events to track
 * the attempt in _state, and at render time _state decides whether the failure text is shown. When
 * the control has a LayoutTemplate, the template is instantiated again into its single container
 * and the container's children are rendered as they are. Otherwise each Write*Panel method emits
 * its section by hand in a fixed order. The hand-written inputs take ids and names built from the
 * control's ClientID and are registered for event validation.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.Adapters;

namespace SYNEMEX.Web.UI.WebControls.Adapters
{
    /// <summary>
    /// Adapter for the ASP.NET login control - the adapter renders the control
    /// using div and label elements to make it more CSS friendly.
    /// </summary>
    public class LoginAdapter : WebControlAdapter
    {
        /// <summary>
        /// Progress of the current request's login attempt; only the Failed value changes what gets
        /// rendered.
        /// </summary>
        private enum State
        {
            LoggingIn,
            Failed,
            Success
        }

        /// <summary>
        /// Starts as LoggingIn and is changed by the event handlers, which run while the postback
        /// is processed, before rendering.
        /// </summary>
        private State _state;

        #region Constructor

        public LoginAdapter()
        {
            this._state = State.LoggingIn;
        }

        #endregion

        #region Inherited Methods

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Login resolves to the derived Login in the enclosing namespace, which supplies the
            // panel CssClass properties; for any other control the cast gives null, no handlers
            // are attached and only the outer div is written.
            Login login = (this.Control as Login);
            if (login != null)
            {
                // Attaching here, early in the life cycle, means the handlers are in place before
                // the Login raises these events while handling the postback.
                login.LoggedIn += new EventHandler(this.OnLoggedIn);
                login.LoginError += new EventHandler(this.OnLoginError);

                // Reset so that a request shows no failure text until LoginError fires.
                this._state = State.LoggingIn;
            }
        }

        protected void OnLoggedIn(object sender, EventArgs e)
        {
            this._state = State.Success;
        }

        protected void OnLoginError(object sender, EventArgs e)
        {
            // Makes RenderContents add the failure panel for this request.
            this._state = State.Failed;
        }

        /// <summary>
        /// When a LayoutTemplate is set and the Login holds exactly one container child, the
        /// container's controls are cleared and instantiated again from the template. They are then
        /// data-bound so that binding expressions in the template are evaluated. With no template,
        /// or with any other child count, nothing changes.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            Login login = (this.Control as Login);
            if ((login != null) &&
                (login.Controls.Count == 1) &&
                (login.LayoutTemplate != null))
            {
                Control c = login.Controls[0];
                if (c != null)
                {
                    // Clearing first means the container holds only the freshly instantiated
                    // template controls.
                    c.Controls.Clear();

                    login.LayoutTemplate.InstantiateIn(c);
                    c.DataBind();
                }
            }
        }

        /// <summary>
        /// Opens a single div carrying the control's CssClass in place of the default outer table;
        /// RenderEndTag closes it, so the two must stay paired.
        /// </summary>
        protected override void RenderBeginTag(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(this.Control.CssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, this.Control.CssClass);
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
        }

        protected override void RenderEndTag(HtmlTextWriter writer)
        {
            writer.RenderEndTag();
        }

        /// <summary>
        /// With a template, only the container's children are rendered, not the container element
        /// itself. Without one, panels are written in the order of the calls below, with the
        /// failure text placed between the remember-me box and the submit button.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            Login login = (this.Control as Login);

            if (login != null)
            {
                if (login.LayoutTemplate != null)
                {
                    // The template path expects exactly one container child; any other count
                    // leaves the div empty.
                    if (login.Controls.Count == 1)
                    {
                        Control c = login.Controls[0];
                        if (c != null)
                        {
                            foreach (Control ctl in c.Controls)
                            {
                                ctl.RenderControl(writer);
                            }
                        }
                    }
                }
                else
                {
                    WriteTitlePanel(writer, login);
                    WriteInstructionPanel(writer, login);

                    WriteHelpPanel(writer, login);

                    WriteUserPanel(writer, login);
                    WritePasswordPanel(writer, login);
                    WriteRememberMePanel(writer, login);

                    // The failure text appears only on the render that follows a LoginError in the
                    // same request.
                    if (this._state == State.Failed)
                    {
                        WriteFailurePanel(writer, login);
                    }

                    WriteSubmitPanel(writer, login);

                    WriteCreateUserPanel(writer, login);
                    WritePasswordRecoveryPanel(writer, login);
                }
            }
        }

        #endregion

        #region Render Methods

        // renders custom styled title text

        private static void WriteTitlePanel(HtmlTextWriter writer, Login login)
        {
            // Nothing is emitted for an empty TitleText; the text is written as is inside a p, and
            // a class attribute is added only when the style has a CssClass.
            if (!string.IsNullOrEmpty(login.TitleText))
            {
                if (!string.IsNullOrEmpty(login.TitleTextStyle.CssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, login.TitleTextStyle.CssClass);
                }
                writer.RenderBeginTag(HtmlTextWriterTag.P);
                writer.Write(login.TitleText);
                writer.RenderEndTag();
            }
        }

        // renders custom styled instruction text

        private static void WriteInstructionPanel(HtmlTextWriter writer, Login login)
        {
            // Same pattern as the title: empty InstructionText emits nothing.
            if (!string.IsNullOrEmpty(login.InstructionText))
            {
                if (!string.IsNullOrEmpty(login.InstructionTextStyle.CssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, login.InstructionTextStyle.CssClass);
                }
                writer.RenderBeginTag(HtmlTextWriterTag.P);
                writer.Write(login.InstructionText);
                writer.RenderEndTag();
            }
        }

        // renders custom styled failure text

        private static void WriteFailurePanel(HtmlTextWriter writer, Login login)
        {
            // Reached only when _state is Failed; an empty FailureText still emits nothing.
            if (!string.IsNullOrEmpty(login.FailureText))
            {
                if (!string.IsNullOrEmpty(login.FailureTextStyle.CssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, login.FailureTextStyle.CssClass);
                }
                writer.RenderBeginTag(HtmlTextWriterTag.P);
                writer.Write(login.FailureText);
                writer.RenderEndTag();
            }
        }

        private static void WriteHelpPanel(HtmlTextWriter writer, Login login)
        {
        }

        // renders custom formated username panel

        private void WriteUserPanel(HtmlTextWriter writer, Login login)
        {
            // The Login must have a child with id UserName here. Registering that child's UniqueID
            // during render lets event validation accept the value posted by the hand-written
            // input that stands in for it.
            Page.ClientScript.RegisterForEventValidation(login.FindControl("UserName").UniqueID);

            if (!string.IsNullOrEmpty(login.UserNamePanelCssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, login.UserNamePanelCssClass);
            }
            // This div wraps the label, the input and the validator; the last RenderEndTag in the
            // method closes it.
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            if (!string.IsNullOrEmpty(login.LabelStyle.CssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, login.LabelStyle.CssClass);
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Label);
            writer.Write(login.UserNameLabelText);
            writer.RenderEndTag();

            // Attributes added before RenderBeginTag attach to the next tag opened, which here is
            // the input.
            if (!string.IsNullOrEmpty(login.TextBoxStyle.CssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, login.TextBoxStyle.CssClass);
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.MakeChildId("UserName"));
            writer.AddAttribute(HtmlTextWriterAttribute.Name, this.MakeChildName("UserName"));
            // Echoing login.UserName keeps the entered name in the box after a failed attempt.
            writer.AddAttribute(HtmlTextWriterAttribute.Value, login.UserName);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            // The validator is taken from the Login's children and given its class, target and
            // message from the Login's settings on every render, then written right after the
            // input.
            RequiredFieldValidator userNameRequired = login.FindControl("UserNameRequired") as RequiredFieldValidator;
            if (userNameRequired != null)
            {
                userNameRequired.CssClass = login.ValidatorTextStyle.CssClass;
                userNameRequired.ControlToValidate = "UserName";
                userNameRequired.ErrorMessage = login.UserNameRequiredErrorMessage;
                userNameRequired.RenderControl(writer);
            }

            writer.RenderEndTag();
        }

        // renders custom formated password panel

        private void WritePasswordPanel(HtmlTextWriter writer, Login login)
        {
            // Same registration as for the user name, this time for the Login's Password child.
            Page.ClientScript.RegisterForEventValidation(login.FindControl("Password").UniqueID);

            if (!string.IsNullOrEmpty(login.PasswordPanelCssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, login.PasswordPanelCssClass);
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            if (!string.IsNullOrEmpty(login.LabelStyle.CssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, login.LabelStyle.CssClass);
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Label);
            writer.Write(login.PasswordLabelText);
            writer.RenderEndTag();

            if (!string.IsNullOrEmpty(login.TextBoxStyle.CssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, login.TextBoxStyle.CssClass);
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.MakeChildId("Password"));
            writer.AddAttribute(HtmlTextWriterAttribute.Name, this.MakeChildName("Password"));
            // The value is always empty, so a posted password is never written back into the page.
            writer.AddAttribute(HtmlTextWriterAttribute.Value, string.Empty);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "password");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            RequiredFieldValidator passwordRequired = login.FindControl("PasswordRequired") as RequiredFieldValidator;
            if (passwordRequired != null)
            {
                passwordRequired.CssClass = login.ValidatorTextStyle.CssClass;
                passwordRequired.ControlToValidate = "Password";
                passwordRequired.ErrorMessage = login.PasswordRequiredErrorMessage;
                passwordRequired.RenderControl(writer);
            }

            writer.RenderEndTag();
        }

        // renders custom formated remember me panel

        private void WriteRememberMePanel(HtmlTextWriter writer, Login login)
        {
            // When DisplayRememberMe is false, nothing is rendered and no event validation is
            // registered.
            if (login.DisplayRememberMe)
            {
                Page.ClientScript.RegisterForEventValidation(login.FindControl("RememberMe").UniqueID);

                if (!string.IsNullOrEmpty(login.RememberMePanelCssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, login.RememberMePanelCssClass);
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Div);

                writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");

                if (!string.IsNullOrEmpty(login.CheckBoxStyle.CssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, login.CheckBoxStyle.CssClass);
                }
                writer.AddAttribute(HtmlTextWriterAttribute.Id, this.MakeChildId("RememberMe"));
                writer.AddAttribute(HtmlTextWriterAttribute.Name, this.MakeChildName("RememberMe"));
                // The checked attribute mirrors RememberMeSet, so the box keeps its state across
                // postbacks.
                if (login.RememberMeSet)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();

                if (!string.IsNullOrEmpty(login.LabelStyle.CssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, login.LabelStyle.CssClass);
                }
                // The caption is a span styled with LabelStyle and placed after the check box.
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.Write(login.RememberMeText);
                writer.RenderEndTag();

                writer.RenderEndTag();
            }
        }

        // renders custom formated submit panel

        private void WriteSubmitPanel(HtmlTextWriter writer, Login login)
        {
            // Builds the id of the Login's own button for the configured type: Button gives
            // LoginButton, Image gives LoginImageButton and Link gives LoginLinkButton.
            string id = "Login";

            switch (login.LoginButtonType)
            {
                case ButtonType.Button:
                    id += "Button";
                    break;
                case ButtonType.Image:
                    id += "ImageButton";
                    break;
                case ButtonType.Link:
                    id += "LinkButton";
                    break;
            }

            // If no child has that id, the whole submit panel is left out.
            Control loginButton = login.FindControl(id);
            if (loginButton != null)
            {
                // Registering the real button's UniqueID lets the postback it triggers pass event
                // validation.
                Page.ClientScript.RegisterForEventValidation(loginButton.UniqueID);

                if (!string.IsNullOrEmpty(login.SubmitPanelCssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, login.SubmitPanelCssClass);
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Div);

                if (!string.IsNullOrEmpty(login.LoginButtonStyle.CssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, login.LoginButtonStyle.CssClass);
                }
                writer.AddAttribute(HtmlTextWriterAttribute.Id, this.MakeChildId(id));
                writer.AddAttribute(HtmlTextWriterAttribute.Name, this.MakeChildName(id));

                // Targets the real button, with an empty argument and action URL, client submit
                // and validation turned on, and login.UniqueID as the validation group.
                PostBackOptions options = new PostBackOptions(loginButton, "", "", false, false, false, true, true, login.UniqueID);
                // The returned script posts back with the real button as the event target, so the
                // Login's normal authenticate path runs.
                string postBackReference = Page.ClientScript.GetPostBackEventReference(options);

                switch (login.LoginButtonType)
                {
                    case ButtonType.Button:
                        writer.AddAttribute(HtmlTextWriterAttribute.Type, "submit");
                        writer.AddAttribute(HtmlTextWriterAttribute.Value, login.LoginButtonText);
                        writer.AddAttribute(HtmlTextWriterAttribute.Onclick, postBackReference);
                        writer.RenderBeginTag(HtmlTextWriterTag.Input);
                        break;
                    case ButtonType.Image:
                        writer.AddAttribute(HtmlTextWriterAttribute.Type, "image");
                        writer.AddAttribute(HtmlTextWriterAttribute.Src, login.LoginButtonImageUrl);
                        writer.AddAttribute(HtmlTextWriterAttribute.Onclick, postBackReference);
                        writer.RenderBeginTag(HtmlTextWriterTag.Input);
                        break;
                    case ButtonType.Link:
                        // A link has no submit behaviour of its own, so the postback script goes
                        // into a javascript: href.
                        writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:" + postBackReference);
                        writer.RenderBeginTag(HtmlTextWriterTag.A);
                        writer.Write(login.LoginButtonText);
                        break;
                }

                // The first call closes the input or anchor, and the second closes the panel div.
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
        }

        private static void WriteCreateUserPanel(HtmlTextWriter writer, Login login)
        {
        }

        // renders custom formated password recovery panel

        private static void WritePasswordRecoveryPanel(HtmlTextWriter writer, Login login)
        {
            // Shown when either the recovery URL or its text is set; the anchor's class and href
            // are written even if they are empty.
            if (!string.IsNullOrEmpty(login.PasswordRecoveryUrl) ||
                !string.IsNullOrEmpty(login.PasswordRecoveryText))
            {
                if (!string.IsNullOrEmpty(login.PasswordPanelCssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, login.PasswordPanelCssClass);
                }
                writer.RenderBeginTag(HtmlTextWriterTag.P);

                writer.AddAttribute(HtmlTextWriterAttribute.Class, login.HyperLinkStyle.CssClass);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, login.PasswordRecoveryUrl);
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(login.PasswordRecoveryText);
                writer.RenderEndTag();

                writer.RenderEndTag();
            }
        }

        #endregion

        // The ids and names of the rendered inputs are derived from the login
        // control's client id, so that posted values map back to the login's
        // own child controls.

        private string MakeChildId(string postfix)
        {
            // For a ClientID of ctl00_Main_Login1, MakeChildId("UserName") gives
            // ctl00_Main_Login1_UserName.
            return (this.Control.ClientID + "_" + postfix);
        }

        private string MakeChildName(string postfix)
        {
            // Example: ctl00_Main_Login1_UserName becomes ctl00$Main$Login1$UserName.
            return MakeNameFromId(this.MakeChildId(postfix));
        }

        /// <summary>
        /// Works one character at a time, looking at each character's neighbours. Trace for a__b:
        /// at index 1 next is _, so $_ is added; at index 2 prev is _, so _ is added; the result is
        /// a$__b. For a_b the single _ becomes $, giving a$b.
        /// </summary>
        private static string MakeNameFromId(string id)
        {
            string name = "";
            for (int i = 0; i < id.Length; i++)
            {
                char c = id[i];
                // A missing neighbour counts as a space, so an underscore at either end follows
                // the single-underscore rule: _x becomes $x.
                char prev = (i - 1 > -1) ? id[i - 1] : ' ';
                char next = (i + 1 < id.Length) ? id[i + 1] : ' ';
                if (c == '_')
                {
                    if (prev == '_')
                    {
                        // A literal _ (represented as __) should be output as a single _.
                        name += "_";
                    }
                    else if (next == '_')
                    {
                        // The first instance of __ becomes $_.
                        name += "$_";
                    }
                    else
                    {
                        // Any other _ becomes $.
                        name += "$";
                    }
                }
                else
                {
                    name += c;
                }
            }
            return name;
        }
    }
}
