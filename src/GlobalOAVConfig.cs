/*
 * Keeps one static configuration built from the settings' Suffixes element, and Config stays null
 * until FromXml runs.
 */
using System.Xml;

namespace PuntoExe.Patterns.PXOAV
{
	public class GlobalOAVConfig
	{
		public static GlobalOAVConfig Config;
		private XmlElement m_Suffixes;

		public static void FromXml(PXOAVSettings settings)
		{
			Config = new GlobalOAVConfig();
			Config.m_Suffixes = settings.ToXmlDocument().DocumentElement["Suffixes"];
		}
		public string Suffix(string name, string prefix)
		{
			// XmlElement.GetAttribute gives an empty string for a missing attribute, so the result
			// is then the prefix alone.
			return prefix + m_Suffixes.GetAttribute(name);
		}
		public string SystemSubtypeAttribute(string name, string prefix)
		{
			return prefix + name;
		}
	}
}
