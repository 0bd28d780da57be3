/*
 * Holds the attribute prefix and the matched parent transaction read from the instance XML.
 */
using Artech.Genexus.Common.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	public class DefinitionElement
	{
		public string AttributesPrefix;
		public Transaction ParentTransaction;
	}
}
