using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Configuration;

namespace litrunner.Properties
{
	[CompilerGenerated]
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.3.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}

		/// <summary>
		/// The port of the runner's HTTP API.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue("8088")]
		public int HttpApiPort
		{
			get
			{
				return (int)this["HttpApiPort"];
			}
		}

		private static Settings defaultInstance = ((Settings)ApplicationSettingsBase.Synchronized(new Settings()));
	}
}
