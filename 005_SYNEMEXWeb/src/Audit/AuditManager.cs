using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Data.Common;
using System.Xml;
using SYNEMEX.Serialisation;

namespace SYNEMEX.Web.Audit
{
	/// <summary>
	/// Used to record details of an application command or module call for audit trail purposes
	/// </summary>
	public class AuditManager
	{
		/// <summary>
		/// Groups together all the parameter values and lodges an audit entry when called.
		/// This is designed to wrap any non-constant/queries where data/database is being updated
		/// The granularity will enable a full audit trail; particularly useful for large database
		/// operations spanning many stored procedures (or none).
		/// </summary>
		/// <param name="parameterValues">The run-time values of all parameters of the caller method</param>
		public static void Record(params object[] parameterValues)
		{
			// Auditing is opt-in: nothing is serialised or written unless the ApplicationAuditing
			// app setting is "true".
			if (!CanAudit())
				return;

			XmlDocument xmlDoc = new XmlDocument();

			// Get the method information using the StackFrame
			StackFrame frame = new StackFrame(1);


			// All parameters are serialised one after another into a single stream, so the wrapper
			// element below is needed to give the fragments one root.
			using (MemoryStream stream = new MemoryStream())
			{
				SoapFormatter soapFormatter = new SoapFormatter();
				foreach (var parameter in parameterValues)
				{
					soapFormatter.Serialize(stream, parameter);
				}

				// GetBuffer returns the whole internal buffer, which can extend past the written
				// bytes with zero padding; trimming the nulls keeps LoadXml from rejecting the
				// text.
				string result = Encoding.UTF8.GetString(stream.GetBuffer()).Trim('\x00');
				xmlDoc.LoadXml(string.Format("<parameterValues>\r\n{0}\r\n</parameterValues>", result));
			}

			// Frame 1 is the direct caller of this overload, so the recorded method is whoever
			// called Record, not this class.
			MethodInfo methodInfo = (MethodInfo) frame.GetMethod();
			// GetCallingAssembly is read here, inside the public overload, so the version belongs
			// to the caller's assembly rather than this one.
			string assemblyVersion = Assembly.GetCallingAssembly().GetName().Version.ToString();
			Record(methodInfo, assemblyVersion, xmlDoc, SerialisedType.SoapFormattedParameterValues);
		}

		/// <summary>
		/// Serialises an sql command's structure and lodges the result with call information.
		/// </summary>
		/// <param name="command">The constructed sql command being passed to an underlying database method for execution</param>
		public static void Record(DbCommand command)
		{
			if (!CanAudit())
				return;

			// Frame 1 must be captured in this public overload; moving it into a helper would
			// shift the frame and record the wrong method.
			XmlDocument commandSerialised = SYNEMEX.Serialisation.Utility.SerialiseSqlCommand(command);

			// Get the method information using the StackFrame
			StackFrame frame = new StackFrame(1);
			MethodInfo methodInfo = (MethodInfo) frame.GetMethod();
			string assemblyVersion = Assembly.GetCallingAssembly().GetName().Version.ToString();
			Record(methodInfo, assemblyVersion, commandSerialised, SerialisedType.XmlSerialisedSqlCommand);
		}

		/// <summary>
		/// Lodges an audit trail entry in the application audit data store
		/// </summary>
		/// <param name="methodInfo">The method using this class to record this audit trail</param>
		/// <param name="assemblyVersion">The version of the executing assembly</param>
		/// <param name="auditData">The XML formatted body of auditting information</param>
		private static void Record(MethodInfo methodInfo, string assemblyVersion, XmlDocument auditData, SerialisedType serialisedType)
		{
			// Requires a current HTTP context with a user; outside a request this throws before
			// anything is written.
			string userName = HttpContext.Current.User.Identity.Name;
			string applicationName = Membership.ApplicationName;

			// Serialise the method's signature to ensure that any data stored is type checked
			XmlDocument methodSignature = SerialiseMethodSignature(methodInfo);

			// record the new audit enquiry
			AuditManagerData.Record(userName, applicationName, methodSignature, assemblyVersion, auditData, serialisedType);
		}

		/// <summary>
		/// Checks if the configuration appSetting control indicates that this component should attempt to audit
		/// </summary>
		private static bool CanAudit()
		{
			// Comparison is case-insensitive, so "True" and "TRUE" enable auditing; any other
			// value, or a missing key, disables it.
			if (ConfigurationManager.AppSettings["ApplicationAuditing"] == null)
				return false;
			else if (ConfigurationManager.AppSettings["ApplicationAuditing"].ToLower() == "true")
				return true;
			else 
				return false;
		}

		/// <summary>
		/// Creates an XML serialised method signature element
		/// </summary>
		/// <param name="methodInfo">The method info that uniquely identifies the method being called</param>
		/// <returns>The method informatio serialised as an XML document</returns>
		private static XmlDocument SerialiseMethodSignature(MethodInfo methodInfo)
		{
			XmlDocument methodSignature = new XmlDocument();

			XmlNode methodNode = methodSignature.AppendChild(methodSignature.CreateElement("method"));

			XmlNode declaringType = methodNode.AppendChild(methodSignature.CreateElement("declaringType"));
			declaringType.AppendChild(methodSignature.CreateTextNode(methodInfo.DeclaringType.FullName));

			XmlNode methodReturnType = methodNode.AppendChild(methodSignature.CreateElement("returnType"));
			methodReturnType.AppendChild(methodSignature.CreateTextNode(methodInfo.ReturnType.FullName));

			XmlNode methodName = methodNode.AppendChild(methodSignature.CreateElement("methodName"));
			methodName.AppendChild(methodSignature.CreateTextNode(methodInfo.Name));

			XmlNode methodParameters = methodNode.AppendChild(methodSignature.CreateElement("parameters"));

			// Parameter names and types are stored so a stored value can later be matched against
			// the exact signature that produced it.
			foreach (ParameterInfo parameterInfo in methodInfo.GetParameters())
			{
				XmlNode methodParameter = methodParameters.AppendChild(methodSignature.CreateElement("parameter"));

				XmlNode methodParameterName = methodParameter.AppendChild(methodSignature.CreateElement("name"));
				methodParameterName.AppendChild(methodSignature.CreateTextNode(parameterInfo.Name));

				XmlNode methodParameterType = methodParameter.AppendChild(methodSignature.CreateElement("type"));
				methodParameterType.AppendChild(methodSignature.CreateTextNode(parameterInfo.ParameterType.FullName));
			}

			return methodSignature;
		}
	}
}
