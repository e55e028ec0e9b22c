// The program's settings; a user changes them in RFID_Utility.exe.config.

namespace RFID_Utility.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		/// <summary>
		/// 2 selects the UHF reader branch; any other value the HF one. Application-scoped, since
		/// Mono ignores a user-scoped value in RFID_Utility.exe.config.
		/// </summary>
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int My_RunRFID
		{
			get
			{
				return ((int)(this["My_RunRFID"]));
			}
		}
	}
}
