/*
 * xUnit tests that get the template from the factory as the example program does, using fixed
 * settings and a Product transaction keyed by ProductId and ProductLine, and compare the rendered
 * Variables part with exact strings.
 */
using System.IO;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;
using Xunit;

public class TemplateTests
{
	const string Name = "DefinitionUpdateFormulasOrderProcedureVariables";
	/// <summary>
	/// The variables rendered in every case, in this order; the two Type CHARACTER ones match the
	/// General StandardVariables list, and the attribute names start with the instance prefix Prod.
	/// </summary>
	const string Fixed = "<Part type=\"Variables\">\r\n"
		+ "<Variable Name=\"Pgmname\" Description=\"\" Type=\"CHARACTER\" />\r\n"
		+ "<Variable Name=\"Pgmdesc\" Description=\"\" Type=\"CHARACTER\" />\r\n"
		+ "<Variable Name=\"OAVAttributeId\" Description=\"\" Attribute=\"ProdOAVAttributeId\" />\r\n"
		+ "<Variable Name=\"FormulaOrders\" Description=\"\" SDT=\"OAVFormulaOrderCollection\" />\r\n"
		+ "<Variable Name=\"FormulaItem\" Description=\"\" SDT=\"OAVFormulaOrderCollection.OAVFormulaOrderCollectionItem\" />\r\n"
		+ "<Variable Name=\"Find\" Description=\"\" Type=\"CHARACTER\" />\r\n"
		+ "<Variable Name=\"FormulaOK\" Description=\"\" Type=\"CHARACTER\" />\r\n"
		+ "<Variable Name=\"Index\" Description=\"\" Domain=\"VarLen\" />\r\n"
		+ "<Variable Name=\"Order\" Description=\"\" Attribute=\"ProdDefFormulaOrder\" />";
	/// <summary>
	/// Closing tag and trailing line breaks written after the variables.
	/// </summary>
	const string End = "\r\n</Part>\r\n\r\n\r\n";

	/// <summary>
	/// Builds a fresh model per call; null renders an instance with no Definition element, and any
	/// other value is written into ParentTransaction.
	/// </summary>
	static string Render(string parentTransaction)
	{
		KBModel objModel = new KBModel();
		objModel.PatternSettings = "<Settings><General StandardVariables=\"Pgmname,Pgmdesc\" /><Suffixes DefinitionAttributes=\"Def\" DefinitionFormulaOrder=\"FormulaOrder\" /></Settings>";
		Transaction objTransaction = new Transaction();
		objTransaction.Name = "Product";
		objTransaction.KeyAttributes.Add("ProductId");
		objTransaction.KeyAttributes.Add("ProductLine");
		objModel.Objects.Add(objTransaction);
		PatternInstance objInstance = new PatternInstance();
		objInstance.Model = objModel;
		objInstance.InstanceXml = parentTransaction == null ? "<Instance />" : "<Instance><Definition AttributesPrefix=\"Prod\" ParentTransaction=\"" + parentTransaction + "\" /></Instance>";
		ITemplateInterface objTemplate = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance(Name);
		objTemplate.PropertiesObject["Instance"] = objInstance;
		StringWriter writer = new StringWriter();
		objTemplate.RenderCode(writer);
		return writer.ToString();
	}

	[Fact]
	public void FactoryFindsTheTemplateByItsExactName()
	{
		Assert.IsType<DefinitionUpdateFormulasOrderProcedureVariables>(TemplatesClassesFactory.GetTemplateInstance(Name));
		// Lookup is case-sensitive: the lower-cased name gives null.
		Assert.Null(TemplatesClassesFactory.GetTemplateInstance(Name.ToLower()));
	}

	[Fact]
	public void RenderWritesTheVariablesPartWithTheTransactionKeys()
	{
		// Key variables follow the fixed ones in KeyAttributes order, each named after and based
		// on its own attribute.
		Assert.Equal(Fixed
			+ "\r\n<Variable Name=\"ProductId\" Description=\"\" Attribute=\"ProductId\" />"
			+ "\r\n<Variable Name=\"ProductLine\" Description=\"\" Attribute=\"ProductLine\" />" + End, Render("Product"));
	}

	[Fact]
	public void RenderWithoutParentTransactionWritesTheFixedVariablesAlone()
	{
		// A name matching no transaction gives no key variables, yet the prefix still applies.
		Assert.Equal(Fixed + End, Render("Customer"));
		// With no Definition element there is no prefix, so Prod is removed from the attribute
		// names.
		Assert.Equal(Fixed.Replace("\"Prod", "\"") + End, Render(null));
	}

	[Fact]
	public void CreateEmptyPropertiesTableDropsTheInstance()
	{
		// CreateEmptyPropertiesTable also sets Instance back to null.
		DefinitionUpdateFormulasOrderProcedureVariables objTemplate = new DefinitionUpdateFormulasOrderProcedureVariables();
		objTemplate.Instance = new PatternInstance();
		objTemplate.CreateEmptyPropertiesTable();
		Assert.Null(objTemplate.Instance);
	}
}
