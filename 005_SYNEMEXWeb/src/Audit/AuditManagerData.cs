using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using System.Xml;
using SYNEMEX.Data;

namespace SYNEMEX.Web.Audit
{
	/// <summary>
	/// Provides data updates for the <see cref="AuditManager"/>
	/// </summary>
	internal static class AuditManagerData
	{
		/// <summary>
		/// Records an audit entry of the supplied information
		/// </summary>
		/// <param name="userName">The user name invoking the method that recorded the data access</param>
		/// <param name="applicationName">The application that the user was running at the time of the access</param>
		/// <param name="methodSignature">A mapping of the method and parameter types invoked</param>
		/// <param name="assemblyVersion">The version of the assembly</param>
		/// <param name="auditData">The body of the data audit message</param>
		/// <param name="serialisedType">The type of serialisation applied to the auditData before recording</param>
		internal static void Record(string userName, string applicationName, XmlDocument methodSignature, string assemblyVersion, XmlDocument auditData, SerialisedType serialisedType)
		{
			DbCommand auditInsertCommand = DB.CreateCommand(@"
INSERT INTO tbl_applicationAudit
(userName, originatingIp, applicationName, methodSignature, assemblyVersion, auditData, serialisedType)
VALUES
(@UserName, @IP, @ApplicationName, @MethodSignature, @AssemblyVersion, @AuditData, @SerialisedType)
");
			auditInsertCommand.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar, 256) { Value = userName });
			auditInsertCommand.Parameters.Add(new SqlParameter("@ApplicationName", SqlDbType.NVarChar, 256) { Value = applicationName });
			// Each XML document is passed through its root element, so a document without a root
			// cannot be recorded.
			auditInsertCommand.Parameters.Add(new SqlParameter("@MethodSignature", SqlDbType.Xml) { Value = new SqlXml(new XmlNodeReader(methodSignature.DocumentElement)) });
			auditInsertCommand.Parameters.Add(new SqlParameter("@AssemblyVersion", SqlDbType.NVarChar, 256) { Value = assemblyVersion });
			auditInsertCommand.Parameters.Add(new SqlParameter("@AuditData", SqlDbType.Xml) { Value = new SqlXml(new XmlNodeReader(auditData.DocumentElement)) });
			auditInsertCommand.Parameters.Add(new SqlParameter("@SerialisedType", SqlDbType.Int) { Value = (int)serialisedType });
			// The IP parameter is always added so the INSERT has every placeholder; with no
			// current request it stays without a value.
			auditInsertCommand.Parameters.Add(new SqlParameter("@IP", SqlDbType.NVarChar));
			if (HttpContext.Current != null) 
			{
			auditInsertCommand.Parameters["@IP"].Value = HttpContext.Current.Request.UserHostAddress;	
			}
			DB.ExecuteNonQuery(auditInsertCommand);
		}
	}
}
