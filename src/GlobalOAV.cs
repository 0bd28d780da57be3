/*
 * Adds one attribute-based variable per key attribute, named after that attribute; a null
 * transaction adds nothing.
 */
using Artech.Genexus.Common.Objects;
using PuntoExe.Patterns.PXTools;

namespace PuntoExe.Patterns.PXOAV.Helpers
{
	public class GlobalOAV
	{
		public static void VariablesTrnKeys(Transaction transaction, ObjectVariables variables)
		{
			if (transaction == null)
				return;
			foreach (string key in transaction.KeyAttributes)
				variables.AddBasedOnAttribute(key, "", key);
		}
	}
}
