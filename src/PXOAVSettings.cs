/*
 * Wraps the model's pattern settings string and parses it into a new XmlDocument on each
 * ToXmlDocument call.
 */
using System.Xml;
using Artech.Architecture.Common.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	public class PXOAVSettings
	{
		private string m_Xml;

		public static PXOAVSettings Get(KBModel model)
		{
			PXOAVSettings objSettings = new PXOAVSettings();
			objSettings.m_Xml = model.PatternSettings;
			return objSettings;
		}
		public XmlDocument ToXmlDocument()
		{
			XmlDocument doc = new XmlDocument();
			// LoadXml throws XmlException if the settings are not well-formed.
			doc.LoadXml(m_Xml);
			return doc;
		}
	}
}
