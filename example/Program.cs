/*
 * Command-line driver that builds a model holding one transaction and a pattern instance from its
 * arguments, then gets the template from the factory by name and renders it to standard output.
 * The arguments are the settings file, the instance file, the transaction name and its key
 * attributes.
 */
using System;
using System.IO;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;

class Program
{
	static int Main(string[] args)
	{
		// Only three arguments are required, so a transaction with no keys is accepted.
		if (args.Length < 3)
		{
			Console.Error.WriteLine("Usage: example SETTINGS INSTANCE TRANSACTION KEY...");
			return 1;
		}
		KBModel objModel = new KBModel();
		objModel.PatternSettings = File.ReadAllText(args[0]);
		Transaction objTransaction = new Transaction();
		objTransaction.Name = args[2];
		for (int i = 3; i < args.Length; i++)
			objTransaction.KeyAttributes.Add(args[i]);
		objModel.Objects.Add(objTransaction);
		PatternInstance objInstance = new PatternInstance();
		objInstance.Model = objModel;
		objInstance.InstanceXml = File.ReadAllText(args[1]);
		ITemplateInterface objTemplate = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("DefinitionUpdateFormulasOrderProcedureVariables");
		objTemplate.PropertiesObject["Instance"] = objInstance;
		objTemplate.RenderCode(Console.Out);
		return 0;
	}
}
