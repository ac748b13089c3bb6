/*
 * Gives test classes helpers for switching and rebinding the IoC container, loading embedded
 * resources as streams, and producing XML for comparison, either from a stream with text
 * substitutions or by serializing an IXmlSerializable. Resource names are a namespace prefix,
 * DefaultNamespace unless one is passed, plus the file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using SYNEMEX.Library.Domain;

namespace SYNEMEX.Library.Tests
{
	using IoC = SYNEMEX.Library.Domain.IoC;

	public abstract class TestBase
	{
		protected TestBase()
		{
			DefaultNamespace = "SYNEMEX.Library.Tests";
		}

		#region Protected Members

		/// <summary>
		/// One second in TimeSpan ticks, that is 10,000,000.
		/// </summary>
		protected readonly long TicksPerSecond = new TimeSpan(0,0, 1).Ticks;

		protected void ResetIoc()
		{
			IoC.Reset();
		}

		protected void EnableIoc()
		{
			IoC.Enable();
		}
		protected void DisableIoc()
		{
			IoC.Disable();
		}

		protected void SetServiceImplementation<I, T>(string key) where I : class where T : class, I
		{
			IoC.RemoveService(key);
			IoC.AddService<I, T>(key);
		}

		#endregion

		#region Public Methods

		public XmlDocument GetExpectedXml(Stream stream)
		{
			var expectedXml = new XmlDocument();

			// A null stream yields an empty document rather than an exception; the stream is not
			// disposed here.
			if (stream != null)
			{
				expectedXml.Load(stream);
			}
			return expectedXml;
		}

		/// <summary>
		/// Returns the Xml of the provided file as a string with the searchText replaced with their coresponding
		/// replaceText
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="searchText"></param>
		/// <param name="replaceText"></param>
		/// <returns></returns>
		public string GetExpectedXmlWithTextReplacement(Stream stream, List<string> searchText, List<string> replaceText)
		{
			var expectedXml = GetExpectedXml(stream);

			// Applies each pair in list order to the OuterXml string, each replacement working on
			// the previous result. A search string is matched to replaceText at its first index,
			// so duplicates reuse the first replacement, and replaceText needs at least as many
			// items. E.g. search ["{ID}"] and replace ["42"] turns every {ID} into 42.
			return
				searchText.Aggregate(expectedXml.OuterXml,
									 (current, text) => current.Replace(text, replaceText[searchText.IndexOf(text)]));
		}

		#endregion

		#region Protected Static Methods

		protected static XmlDocument SerializeObjectToXmlDocument(IXmlSerializable obj)
		{
			var doc = new XmlDocument();

			using (Stream s = new MemoryStream())
			{
				XmlWriter w = new XmlTextWriter(s, System.Text.Encoding.UTF8);

				w.WriteStartDocument();
				obj.WriteXml(w);
				w.WriteEndDocument();
				w.Flush();

				s.Flush();

				// Rewinds the memory stream, otherwise Load would start reading at its end.
				s.Position = 0;

				doc.Load(s);
			}
			return doc;
		}

		#endregion

		#region Protected Properties

		protected string DefaultNamespace
		{
			get;
			set;
		}

		#endregion

		#region Public Methods


		public Stream GetStreamFromEmbeddedResource(string filename)
		{
			var s = GetFullFilename(DefaultNamespace, filename);
			var stream = Assembly.GetCallingAssembly().GetManifestResourceStream(s);

			if(stream == null)
			{
				// DONT REFACTOR THIS TO ARGUMENT EXCEPTION - PEOPLE MIGHT CATCH THIS AS IT IS A SYSTEM.ARGUMENT EXCEPTION
				throw new ApplicationException("Couldn't find specified embedded resource " + s);
			}

			return stream;
		}

		public Stream GetStreamFromEmbeddedResource(string namespacePath, string filename)
		{
			var s = GetFullFilename(namespacePath, filename);
			var stream = Assembly.GetCallingAssembly().GetManifestResourceStream(s);

			if (stream == null)
			{
				// DONT REFACTOR THIS TO ARGUMENT EXCEPTION - PEOPLE MIGHT CATCH THIS AS IT IS A SYSTEM.ARGUMENT EXCEPTION
				throw new ApplicationException("Couldn't find specified embedded resource " + s);
			}

			return stream;
		}

		private static string GetFullFilename(string namespacePath, string filename)
		{
			var ns = string.Empty;

			if (!string.IsNullOrEmpty(namespacePath))
			{
				ns = ns + namespacePath + ".";
			}

		    return ns + filename;
		}

		#endregion
	}
}
