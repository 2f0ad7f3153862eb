/*
 * Keeps six per-user settings in one shared instance. Each property reads and writes through the
 * base indexer under its own name and casts the stored object to its type. The defaults are
 * written as strings and converted to that type when no saved value exists.
 */
using System.Configuration;

namespace SmartoolX.BaseAddin.Properties
{
	/// <summary>
	/// The add-in's user settings; Addin.Shutdown saves them.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that every thread using Default shares one
		/// thread-safe object.
		/// </summary>
		static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		/// <summary>
		/// 0: the topic is not saved on close; 1: the user is asked; 2: it is saved silently.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("1")]
		public int SaveDocTopic
		{
			get { return (int)this["SaveDocTopic"]; }
			set { this["SaveDocTopic"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int UserSkill
		{
			get { return (int)this["UserSkill"]; }
			set { this["UserSkill"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int DocTopicActivePart
		{
			get { return (int)this["DocTopicActivePart"]; }
			set { this["DocTopicActivePart"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool UseAgent
		{
			get { return (bool)this["UseAgent"]; }
			set { this["UseAgent"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool UseSF
		{
			get { return (bool)this["UseSF"]; }
			set { this["UseSF"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool AutoTpl
		{
			get { return (bool)this["AutoTpl"]; }
			set { this["AutoTpl"] = value; }
		}
	}
}
