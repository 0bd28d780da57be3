// Working replacement for the shared pattern tools library (PuntoExe.Patterns.PXTools), which can't be had here:
// only the members this template calls.
using System.Collections.Generic;
using System.Xml;
using Artech.Genexus.Common;

namespace PuntoExe.Patterns.PXTools
{
	public class GlobalConfigGeneral
	{
		public static GlobalConfigGeneral Config;
		public string[] StandardVariables;

		public static void FromXml(XmlDocument doc)
		{
			Config = new GlobalConfigGeneral();
			Config.StandardVariables = doc.DocumentElement["General"].GetAttribute("StandardVariables").Split(',');
		}
	}

	public class ObjectVariables
	{
		private List<string> m_Lines = new List<string>();

		private void Add(string name, string description, string kind, string value)
		{
			m_Lines.Add("<Variable Name=\"" + name + "\" Description=\"" + description + "\" " + kind + "=\"" + value + "\" />");
		}
		public void AddBasedOnAttribute(string name, string description, string attribute) { Add(name, description, "Attribute", attribute); }
		public void AddSDT(string name, string description, string sdt) { Add(name, description, "SDT", sdt); }
		public void AddCommon(string name, string description, eDBType type) { Add(name, description, "Type", type.ToString()); }
		public void AddBasedOnDomain(string name, string description, string domain) { Add(name, description, "Domain", domain); }
		public string ToKMW()
		{
			return string.Join("\r\n", m_Lines);
		}
	}

	namespace Helper
	{
		public class Variables
		{
			public static ObjectVariables StandardVariables()
			{
				ObjectVariables objVars = new ObjectVariables();
				foreach (string name in GlobalConfigGeneral.Config.StandardVariables)
					objVars.AddCommon(name.Trim(), "", eDBType.CHARACTER);
				return objVars;
			}
		}
	}
}
