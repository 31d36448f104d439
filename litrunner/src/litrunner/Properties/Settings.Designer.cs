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

		/// <summary>
		/// The address of the runner's socket hub, which its bots connect to; empty takes the
		/// hidden one.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue("127.0.0.1")]
		public string HubAddress
		{
			get
			{
				return (string)this["HubAddress"];
			}
		}

		/// <summary>
		/// The sign-in service's address for signing in; empty takes the hidden one.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue("http://127.0.0.1:8089/login")]
		public string LoginUrl
		{
			get
			{
				return (string)this["LoginUrl"];
			}
		}

		/// <summary>
		/// The sign-in service's address for registering; empty takes the hidden one.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue("http://127.0.0.1:8089/register")]
		public string RegisterUrl
		{
			get
			{
				return (string)this["RegisterUrl"];
			}
		}

		/// <summary>
		/// A setting's value, or the hidden one where the setting is empty.
		/// </summary>
		internal static string OrHidden(string setting, string hidden)
		{
			return string.IsNullOrEmpty(setting) ? hidden : setting;
		}

		private static Settings defaultInstance = ((Settings)ApplicationSettingsBase.Synchronized(new Settings()));
	}
}
