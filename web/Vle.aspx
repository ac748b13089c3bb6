<%@ Page Language="C#" %>
<%@ Register TagPrefix="vle" Namespace="SYNEMEX.JALNEBEX.VLE.WebControls" Assembly="SYNEMEX.JALNEBEX.VLE.WebControls" %>
<%--
  Example page of the learning area controls (part 016): the administrators' list of the structures
  and a learner's list of the learning assigned to them (the signed-in user, or ?user=NAME), both
  read from SQL Server through the IStructureDao that VleServicesModule registers (tables: see
  016_SYNEMEXJALNEBEXVLEWebControls/src/SYNEMEX.JALNEBEX.VLE.DAO.MsSQL/vle.sql).
--%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        var userName = string.IsNullOrEmpty(Request.QueryString["user"]) ? Context.User.Identity.Name : Request.QueryString["user"];
        var user = string.IsNullOrEmpty(userName) ? null : SYNEMEX.JALNEBEX.Users.Domain.User.GetByUserName(userName);
        if (user != null)
            userList.User = user;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Learning area</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Learning (administration)</h1>
        <vle:AdminList ID="adminList" runat="server" Text="The e-learning and its containers:" AddLink="Vle.aspx" EditLink="Vle.aspx" DeleteLink="Vle.aspx" />
        <h1>My learning</h1>
        <vle:UserList ID="userList" runat="server" Text="&lt;p&gt;Learning assigned to you:&lt;/p&gt;" ManifestLink="Vle.aspx" KeyPosition="Below" />
    </form>
</body>
</html>
