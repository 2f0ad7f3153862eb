using System.Globalization;
using System.Resources;

namespace SmartoolX.BaseAddin.Properties
{
	/// <summary>
	/// The strings of Resources.resx, looked up in Culture (the add-in sets it from the registry
	/// language).
	/// </summary>
	internal class Resources
	{
		static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (null == resourceMan)
					resourceMan = new ResourceManager("SmartoolX.BaseAddin.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static CultureInfo Culture { get; set; }

		internal static string Title { get { return ResourceManager.GetString("Title", Culture); } }
		internal static string MsgNoTextTranslate { get { return ResourceManager.GetString("MsgNoTextTranslate", Culture); } }
		internal static string MsgSaveTopic { get { return ResourceManager.GetString("MsgSaveTopic", Culture); } }
		internal static string MsgNoTextAot { get { return ResourceManager.GetString("MsgNoTextAot", Culture); } }
		internal static string MsgNoTextSpeak { get { return ResourceManager.GetString("MsgNoTextSpeak", Culture); } }
		internal static string MsgNoSpeak { get { return ResourceManager.GetString("MsgNoSpeak", Culture); } }
		internal static string DictTypeGeneral { get { return ResourceManager.GetString("DictTypeGeneral", Culture); } }
		internal static string DictTypeUser { get { return ResourceManager.GetString("DictTypeUser", Culture); } }
		internal static string DictTypeSpecial { get { return ResourceManager.GetString("DictTypeSpecial", Culture); } }
		internal static string Fragment { get { return ResourceManager.GetString("Fragment", Culture); } }
		internal static string AdvInfo { get { return ResourceManager.GetString("AdvInfo", Culture); } }
		internal static string InSrc { get { return ResourceManager.GetString("InSrc", Culture); } }
		internal static string InTrd { get { return ResourceManager.GetString("InTrd", Culture); } }
		internal static string Type { get { return ResourceManager.GetString("Type", Culture); } }
		internal static string UnkWord { get { return ResourceManager.GetString("UnkWord", Culture); } }
		internal static string WwtWord { get { return ResourceManager.GetString("WwtWord", Culture); } }
		internal static string Semantic { get { return ResourceManager.GetString("Semantic", Culture); } }
		internal static string Translit { get { return ResourceManager.GetString("Translit", Culture); } }
		internal static string FromDict { get { return ResourceManager.GetString("FromDict", Culture); } }
		internal static string ActiveTrd { get { return ResourceManager.GetString("ActiveTrd", Culture); } }
		internal static string Sintez { get { return ResourceManager.GetString("Sintez", Culture); } }
		internal static string Number { get { return ResourceManager.GetString("Number", Culture); } }
		internal static string Name { get { return ResourceManager.GetString("Name", Culture); } }
		internal static string Dict { get { return ResourceManager.GetString("Dict", Culture); } }
		internal static string FromTm { get { return ResourceManager.GetString("FromTm", Culture); } }
		internal static string Tm { get { return ResourceManager.GetString("Tm", Culture); } }
		internal static string BazaTm { get { return ResourceManager.GetString("BazaTm", Culture); } }
		internal static string Percent { get { return ResourceManager.GetString("Percent", Culture); } }
	}
}
