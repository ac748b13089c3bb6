<%@ Page Language="C#" Inherits="SYNEMEX.Web.UI.Page" %>
<script runat="server">
    // Records each sign-in in tbl_userSignIn (when the LogUserSignIn setting is "true").
    void OnLoggedIn(object sender, EventArgs e)
    {
        var provider = System.Web.Security.Membership.Provider as SYNEMEX.Web.MembershipProvider;
        if (provider != null) provider.LogUserSignIn(login.UserName);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>SYNEMEX back end</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlNotify" runat="server" Visible="false">
            <strong><asp:Literal ID="notifyMessageTitle" runat="server" /></strong>
            <asp:Literal ID="notifyMessage" runat="server" />
        </asp:Panel>
        <p><asp:SiteMapPath ID="siteMapPath" runat="server" /></p>
        <h1>Site map</h1>
        <asp:SiteMapDataSource ID="siteMapSource" runat="server" />
        <asp:TreeView ID="siteMapTree" runat="server" DataSourceID="siteMapSource" CssClass="site-map" />
        <h1>Sign in</h1>
        <synemex:Login ID="login" runat="server" OnLoggedIn="OnLoggedIn" />
    </form>
</body>
</html>
