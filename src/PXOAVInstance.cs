/*
 * Parses a pattern instance's XML, reading the Definition element's prefix and finding its parent
 * transaction by name among the model's objects.
 */
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	public class PXOAVInstance
	{
		public DefinitionElement Definition;

		public static PXOAVInstance Load(PatternInstance instance)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(instance.InstanceXml);
			XmlElement element = doc.DocumentElement["Definition"];
			PXOAVInstance objInstance = new PXOAVInstance();
			// Without a Definition element, Definition stays null.
			if (element == null)
				return objInstance;
			objInstance.Definition = new DefinitionElement();
			objInstance.Definition.AttributesPrefix = element.GetAttribute("AttributesPrefix");
			string parentTransaction = element.GetAttribute("ParentTransaction");
			// Names are compared exactly; if several transactions share the name the last wins,
			// and with no match ParentTransaction stays null.
			foreach (KBObject obj in instance.Model.Objects)
				if (obj is Transaction && obj.Name == parentTransaction)
					objInstance.Definition.ParentTransaction = (Transaction)obj;
			return objInstance;
		}
	}
}

namespace PuntoExe.Patterns.PXOAV.Txt
{
}
