using System.Web.UI;

// Client scripts served through WebResource.axd.
[assembly: WebResource("SYNEMEX.Web.UI.WebControls.Adapters.TreeViewClient.js", "text/javascript")]
