// Stand-in for the host IDE's SDK (the Artech.* namespaces), which is not rebuilt here:
// only the members this template calls, kept plain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Artech.TemplateEngine
{
	public class Template
	{
		public void Write(TextWriter writer, object value)
		{
			writer.Write(value);
		}
	}
	public interface ITemplateInterface
	{
		Artech.Helper.PropertyTable PropertiesObject { get; set; }
		void RenderCode(TextWriter writer);
	}
	public interface ITemplateInfoInterface
	{
	}
	public interface IMainTemplateInterface
	{
	}
}

namespace Artech.Helper
{
	public class PropertySpec
	{
		public PropertySpec(string name, Type type, string category, string description)
		{
		}
	}
	public class PropertyTable
	{
		private Hashtable m_Values = new Hashtable();
		public ArrayList Properties = new ArrayList();
		public object this[string name] { get { return m_Values[name]; } set { m_Values[name] = value; } }
	}
}

namespace Artech.Architecture.Common.Objects
{
	public class KBObject
	{
		public string Name { get; set; }
		public KBModel Model { get; set; }
	}
	public class KBObjectPart
	{
	}
	public class KBModel
	{
		public string PatternSettings { get; set; }
		public List<KBObject> Objects = new List<KBObject>();
	}
}

namespace Artech.Packages.Patterns.Objects
{
	public class PatternInstance : Artech.Architecture.Common.Objects.KBObject
	{
		public string InstanceXml { get; set; }
	}
	public class PatternInstanceElement
	{
	}
}

namespace Artech.Genexus.Common
{
	public enum eDBType { CHARACTER }
	public enum PartType { Variables }
}

namespace Artech.Genexus.Common.Objects
{
	public class Transaction : Artech.Architecture.Common.Objects.KBObject
	{
		public List<string> KeyAttributes = new List<string>();
	}
}

namespace Artech.Architecture.Common.Descriptors { }
namespace Artech.Architecture.Common.Entities { }
namespace Artech.Architecture.Common.Services { }
namespace Artech.Packages.Patterns.AttributeEditing { }
namespace Artech.Architecture.UI.Framework.Services { }
namespace Artech.Common.Helpers.Structures { }
namespace Artech.Common.Framework.Commands { }
namespace Artech.Common.Diagnostics { }
namespace Artech.Common.Properties { }
namespace Artech.UI.Framework.Windows { }
namespace Artech.UI.Framework.Forms { }
namespace Artech.UI.Framework.Objects { }
namespace Artech.UI.Framework.Tools { }
