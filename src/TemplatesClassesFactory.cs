/*
 * Returns a new DefinitionUpdateFormulasOrderProcedureVariables only for that exact case-sensitive
 * name; every other name returns null.
 */
using System;
using Artech.Architecture.Common.Objects;
namespace Artech.TemplateEngine
{
	[Serializable()]
	public class TemplatesClassesFactory
	{
		private TemplatesClassesFactory()
		{
		}
		public static Artech.TemplateEngine.Template GetTemplateInstance(string templateName) 
		{ 
			if (templateName == @"DefinitionUpdateFormulasOrderProcedureVariables")
				return new DefinitionUpdateFormulasOrderProcedureVariables();
  			else
				return null;
		}
	}
}
