/*
 * Applies role-based security trimming to an XML site map. A node is accessible when trimming is
 * off, when there is no user, when the node lists no roles, or when the user is in one of the
 * node's roles.
 */
using System;
using System.Web;
using System.Web.Security;

namespace SYNEMEX.Web {
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
	public class SiteMapProvider : System.Web.XmlSiteMapProvider {
		public override bool IsAccessibleToUser(HttpContext context, System.Web.SiteMapNode node) {
			if (node == null) {
				throw new ArgumentNullException("node");
			}
			if (context == null) {
				throw new ArgumentNullException("context");
			}
			if (!this.SecurityTrimmingEnabled) {
				return true;
			}
			var roles = node.Roles;
			var user = context.User;

			//
			// No user or roles or anonymous authentication, allow by default
			//
			if (user == null || roles == null || roles.Count == 0) {
				return true;
			}
			
			foreach (string role in roles) {
				// A "*" role admits every user, anonymous ones included.
				if ((role == "*") || user.IsInRole(role)) {
					return true;
				}
			}

			return false;
		}
	}
}
