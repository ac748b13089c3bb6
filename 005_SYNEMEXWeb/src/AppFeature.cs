/*
 * Reads enabled features from an XML file: every element named feature, at any depth, becomes an
 * AppFeature named by its name attribute. A missing file gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Xml;

namespace SYNEMEX.Web
{
	public class AppFeature
	{
		public string Name { get; private set; }
		public bool Enabled { get; private set; }
		public AppFeature(string name, bool enabled)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			this.Name = name;
			this.Enabled = enabled;
		}
		public static List<AppFeature> GetAppFeatures(string path)
		{
			List<AppFeature> list = new List<AppFeature>();
			XmlTextReader xmlTextReader = new XmlTextReader(path);
			xmlTextReader.XmlResolver = null;
			if (File.Exists(path))
			{
				while (xmlTextReader.Read() && !xmlTextReader.EOF)
				{
					if (xmlTextReader.NodeType == XmlNodeType.Element && xmlTextReader.Name == "feature")
					{
						// Enabled is always true here, and an element without a name attribute
						// makes the constructor throw.
						AppFeature item = new AppFeature(xmlTextReader.GetAttribute("name"), true);
						list.Add(item);
					}
				}
				xmlTextReader.Close();
			}
			return list;
		}
	}
}
