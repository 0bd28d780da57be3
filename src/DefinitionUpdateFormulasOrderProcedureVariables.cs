/*
 * Writes a Variables part as tagged text: RenderCode opens a Part element typed with the variables
 * part type, builds a variable list from the pattern instance's settings and definition,
 * serializes it with ToKMW and closes the element. Object, Part, Instance and Element live in one
 * property table built by CreatePropertiesTable, so Instance must be set before RenderCode runs.
 * On each render the global OAV and general configuration is loaded from the model's settings
 * before any suffix or subtype lookup.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Artech.Genexus.Common;
using Artech.Genexus.Common.Objects;
using Artech.Architecture.Common.Objects;
using Artech.Architecture.Common.Descriptors;
using Artech.Architecture.Common.Entities;
using Artech.Architecture.Common.Services;
using Artech.Packages.Patterns.Objects;
using Artech.Packages.Patterns.AttributeEditing;
using Artech.Packages.Patterns;
using Artech.Architecture.UI.Framework.Services;
using Artech.Common.Helpers;
using Artech.Common.Helpers.Structures;
using Artech.Common.Framework.Commands;
using Artech.Common.Diagnostics;
using Artech.UI.Framework.Windows;
using Artech.UI.Framework.Forms;
using Artech.UI.Framework.Objects;
using Artech.UI.Framework.Tools;
using PuntoExe.Patterns.PXOAV;
using PuntoExe.Patterns.PXOAV.Helpers;
using PuntoExe.Patterns.PXOAV.Txt;
using PuntoExe.Patterns.PXTools;
using PuntoExe.Patterns.PXTools.Helper;
using Artech.Common.Properties;

namespace Artech.TemplateEngine
{
	[Serializable()]
	public class DefinitionUpdateFormulasOrderProcedureVariables : Template, ITemplateInterface, ITemplateInfoInterface, IMainTemplateInterface
	{
		/// <summary>
		/// These fields are static, so the virtual setters below change the value seen by every
		/// instance, not only the one they are called on.
		/// </summary>
		static private string myDirectoryName = @"P:\Patterns\PuntoExe\5.0\for XTilo\DktCompiler\PXOAV\" ;
		public static string myLanguageString = "C#";
		public static string myDescription = "Selection Web Form";
		public static string myTargetLanguage = "GX";
	/// <summary>
	/// Each instance starts with its own table holding the four property specs, and the typed
	/// properties below read their values back from it with a cast.
	/// </summary>
	protected Artech.Helper.PropertyTable m_Properties = CreatePropertiesTable();
	public DefinitionUpdateFormulasOrderProcedureVariables()
	{
	}

    public virtual bool IsMainTemplate { get { return true; } }
    public virtual string  DirectoryName { get{ return myDirectoryName; } set{ myDirectoryName=value; } }
    public virtual string  LanguageString { get{ return myLanguageString; } set{ myLanguageString=value; } }
    public virtual string  Description { get{ return myDescription; } set{ myDescription=value; } }
    public virtual string  TargetLanguage { get{ return myTargetLanguage; } set{ myTargetLanguage=value; } }
    public virtual Artech.Helper.PropertyTable PropertiesObject { get{ return m_Properties; } set{ m_Properties=value; } }
    [Description("")]
    public virtual KBObject Object { get{ return (KBObject) m_Properties["Object"]; } set{ m_Properties["Object"]=value; } }
    [Description("")]
    public virtual KBObjectPart Part { get{ return (KBObjectPart) m_Properties["Part"]; } set{ m_Properties["Part"]=value; } }
    [Description("")]
    public virtual PatternInstance Instance { get{ return (PatternInstance) m_Properties["Instance"]; } set{ m_Properties["Instance"]=value; } }
    [Description("")]
    public virtual PatternInstanceElement Element { get{ return (PatternInstanceElement) m_Properties["Element"]; } set{ m_Properties["Element"]=value; } }
    /// <summary>
    /// Replacing the table discards any values already set on Object, Part, Instance or Element.
    /// </summary>
    public virtual void CreateEmptyPropertiesTable() { m_Properties = CreatePropertiesTable(); }
    public  virtual void RenderCode(TextWriter writer)
    {
		base.Write(writer,"<Part type=\"");
		base.Write(writer,Artech.Genexus.Common.PartType.Variables);
		base.Write(writer,"\">\r\n");

	// Instance is dereferenced here and on the next line, so rendering fails if it has not been
	// set.
	PXOAVInstance objPXOAVInstance=PXOAVInstance.Load(Instance);
	PXOAVSettings objSettings=PXOAVSettings.Get(Instance.Model);
	// Loading happens first so that the Config suffix and subtype lookups below run after the
	// model's settings are in place.
	GlobalOAVConfig.FromXml(objSettings);
	GlobalConfigGeneral.FromXml(objSettings.ToXmlDocument());
	ObjectVariables objVars=Variables.StandardVariables();
	// With no definition the prefix falls back to an empty string, and the parent transaction
	// below falls back to null.
	string attributesPrefix=objPXOAVInstance.Definition != null ? objPXOAVInstance.Definition.AttributesPrefix : "";
	string DefinitionAttributesSuffix=GlobalOAVConfig.Config.Suffix("DefinitionAttributes", attributesPrefix);
	// The formula-order suffix is derived from the attributes suffix, not from the prefix, so the
	// two lookups must run in this order.
	string DefinitionFormulaOrderSuffix=GlobalOAVConfig.Config.Suffix("DefinitionFormulaOrder", DefinitionAttributesSuffix);
	Transaction trnAttributes=objPXOAVInstance.Definition != null ? objPXOAVInstance.Definition.ParentTransaction : null;
	objVars.AddBasedOnAttribute("OAVAttributeId","",GlobalOAVConfig.Config.SystemSubtypeAttribute("OAVAttributeId", attributesPrefix));
	objVars.AddSDT("FormulaOrders","","OAVFormulaOrderCollection");
	objVars.AddSDT("FormulaItem","","OAVFormulaOrderCollection.OAVFormulaOrderCollectionItem");
	objVars.AddCommon("Find","",eDBType.CHARACTER);
	objVars.AddCommon("FormulaOK","",eDBType.CHARACTER);
	objVars.AddBasedOnDomain("Index","","VarLen");
	objVars.AddBasedOnAttribute("Order","",DefinitionFormulaOrderSuffix);
	// trnAttributes is passed on even when it is null because the definition is missing.
	GlobalOAV.VariablesTrnKeys(trnAttributes,objVars);
		// Every variable added above is serialized in one call here, so a variable added after
		// this point would not be written.
		base.Write(writer,objVars.ToKMW());
		base.Write(writer,"\r\n");

		base.Write(writer,"</Part>\r\n\r\n\r\n");
    }
    public virtual void DisposeDomain()
    {
    }
    ///creates a new property information table 
    private static Artech.Helper.PropertyTable CreatePropertiesTable() 
    {
	// Each spec registers a name and a type, with empty strings for the other two arguments; the
	// names must match the keys used by the typed properties.
	Artech.Helper.PropertyTable AccessTable = new Artech.Helper.PropertyTable();
	Artech.Helper.PropertySpec Spec;
	    
	    Spec = new Artech.Helper.PropertySpec("Object", typeof(KBObject), "", "");
		AccessTable.Properties.Add(Spec);

	    Spec = new Artech.Helper.PropertySpec("Part", typeof(KBObjectPart), "", "");
		AccessTable.Properties.Add(Spec);

	    Spec = new Artech.Helper.PropertySpec("Instance", typeof(PatternInstance), "", "");
		AccessTable.Properties.Add(Spec);

	    Spec = new Artech.Helper.PropertySpec("Element", typeof(PatternInstanceElement), "", "");
		AccessTable.Properties.Add(Spec);

	return AccessTable;
     }
	}
}
