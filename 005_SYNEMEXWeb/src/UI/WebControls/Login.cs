/*
 * Extends the ASP.NET Login control to report why a sign-in failed and to expose CSS class
 * settings for the adapter's panels. OnAuthenticate checks the user name, the password and the
 * membership account in turn, records a LoginFailureReason in view state and sets e.Authenticated.
 * When authentication fails, the base control raises LoginError, and OnLoginError copies the
 * matching message into FailureText. Messages and panel classes live in the Attributes collection,
 * and defaults are returned when they are unset.
 */
using System;
using System.Web.Security;
using System.Web.UI.WebControls;

namespace SYNEMEX.Web.UI.WebControls
{
    public class Login : System.Web.UI.WebControls.Login
    {
        protected enum LoginFailureReason
        {
            InvalidUserName,
            AccountNotApproved,
            AccountLockedOut,
            InvalidPassword,
            Other
        }

        /// <summary>
        /// Reads as Other when never set, and Other leaves FailureText unchanged in OnLoginError.
        /// </summary>
        LoginFailureReason FailureReason
        {
            get
            {
                object obj = ViewState["FailureReason"];
                return (obj != null) ? (LoginFailureReason)obj : LoginFailureReason.Other;
            }
            set
            {
                this.ViewState["FailureReason"] = value;
            }
        }

        public string FailureTextInvalidUserName
        {
            // The getter is private: markup or code can set the message, but only this class reads
            // it.
            private get
            {
                object obj = Attributes["FailureTextInvalidUserName"];
                // The adapter writes FailureText raw, so "&nbsp;" shows as a non-breaking space
                // rather than as literal text.
                return (obj != null) ? (string)obj : "Invalid&nbsp;username.";
            }
            set
            {
                this.Attributes["FailureTextInvalidUserName"] = value;
            }
        }

        public string FailureTextAccountNotApproved
        {
            private get
            {
                object obj = Attributes["FailureTextAccountNotApproved"];
                return (obj != null) ? (string)obj : "Account not approved.";
            }
            set
            {
                this.Attributes["FailureTextAccountNotApproved"] = value;
            }
        }

        public string FailureTextAccountLockedOut
        {
            private get
            {
                object obj = Attributes["FailureTextAccountLockedOut"];
                return (obj != null) ? (string)obj : "Account locked out.";
            }
            set
            {
                this.Attributes["FailureTextAccountLockedOut"] = value;
            }
        }

        public string FailureTextInvalidPassword
        {
            private get
            {
                object obj = Attributes["FailureTextInvalidPassword"];
                return (obj != null) ? (string)obj : "Invalid&nbsp;password.";
            }
            set
            {
                this.Attributes["FailureTextInvalidPassword"] = value;
            }
        }

        /// <summary>
        /// Read by the adapter for the user name panel div; when this is null, no class attribute
        /// is written.
        /// </summary>
        public string UserNamePanelCssClass
        {
            get
            {
                object obj = Attributes["UserNamePanelCssClass"];
                return (obj != null) ? (string)obj : null;
            }
            set
            {
                this.Attributes["UserNamePanelCssClass"] = value;
            }
        }

        /// <summary>
        /// The adapter uses this class both for the password panel and for the password recovery
        /// paragraph.
        /// </summary>
        public string PasswordPanelCssClass
        {
            get
            {
                object obj = Attributes["PasswordPanelCssClass"];
                return (obj != null) ? (string)obj : null;
            }
            set
            {
                this.Attributes["PasswordPanelCssClass"] = value;
            }
        }

        public string RememberMePanelCssClass
        {
            get
            {
                object obj = Attributes["RememberMePanelCssClass"];
                return (obj != null) ? (string)obj : null;
            }
            set
            {
                this.Attributes["RememberMePanelCssClass"] = value;
            }
        }

        public string SubmitPanelCssClass
        {
            get
            {
                object obj = Attributes["SubmitPanelCssClass"];
                return (obj != null) ? (string)obj : null;
            }
            set
            {
                this.Attributes["SubmitPanelCssClass"] = value;
            }
        }

        /// <summary>
        /// Replaces the base authentication: base.OnAuthenticate is not called, so the checks below
        /// alone decide e.Authenticated.
        /// </summary>
        protected override void OnAuthenticate(AuthenticateEventArgs e)
        {
            // Empty fields are rejected before any membership lookup, and an empty password counts
            // as InvalidPassword.
            if (string.IsNullOrEmpty(this.UserName))
            {
                this.FailureReason = LoginFailureReason.InvalidUserName;
                e.Authenticated = false;
                return;
            }
            else if (string.IsNullOrEmpty(this.Password))
            {
                this.FailureReason = LoginFailureReason.InvalidPassword;
                e.Authenticated = false;
                return;
            }

            // An unknown user, an unapproved account and a locked-out account are told apart
            // first, so ValidateUser runs only for an approved user who is not locked out.
            MembershipUser user = Membership.GetUser(this.UserName);
            if (user == null)
            {
                this.FailureReason = LoginFailureReason.InvalidUserName;
                e.Authenticated = false;
                return;
            }
            else if (!user.IsApproved)
            {
                this.FailureReason = LoginFailureReason.AccountNotApproved;
                e.Authenticated = false;
                return;
            }
            else if (user.IsLockedOut)
            {
                this.FailureReason = LoginFailureReason.AccountLockedOut;
                e.Authenticated = false;
                return;
            }
            else if (Membership.Provider.ValidateUser(this.UserName, this.Password))
            {
                e.Authenticated = true;
                return;
            }
            else
            {
                this.FailureReason = LoginFailureReason.InvalidPassword;
                e.Authenticated = false;
            }
        }

        /// <summary>
        /// Runs after OnAuthenticate has failed and set FailureReason; the Other value has no case
        /// here.
        /// </summary>
        protected override void OnLoginError(EventArgs e)
        {
            base.OnLoginError(e);

            switch (this.FailureReason)
            {
                case LoginFailureReason.InvalidUserName:
                    this.FailureText = this.FailureTextInvalidUserName;
                    break;
                case LoginFailureReason.AccountNotApproved:
                    this.FailureText = this.FailureTextAccountNotApproved;
                    break;
                case LoginFailureReason.AccountLockedOut:
                    this.FailureText = this.FailureTextAccountLockedOut;
                    break;
                case LoginFailureReason.InvalidPassword:
                    this.FailureText = this.FailureTextInvalidPassword;
                    break;
            }
        }
    }
}
