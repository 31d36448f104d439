using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;

namespace litrunner.Properties
{
	[DebuggerNonUserCode]
	[CompilerGenerated]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	internal class Resources
	{
		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (Resources.resourceMan == null)
				{
					Resources.resourceMan = new ResourceManager("litrunner.Properties.Resources", typeof (Resources).Assembly);
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		internal static Icon litrunner
		{
			get
			{
				return (Icon)Resources.ResourceManager.GetObject("litrunner", Resources.resourceCulture);
			}
		}

		internal static Bitmap login
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("login", Resources.resourceCulture);
			}
		}

		internal static Bitmap opened_folder
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("opened_folder", Resources.resourceCulture);
			}
		}

		internal static Bitmap 停止
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("停止", Resources.resourceCulture);
			}
		}

		internal static Bitmap 开始
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("开始", Resources.resourceCulture);
			}
		}

		internal static Bitmap 新建
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("新建", Resources.resourceCulture);
			}
		}

		internal static Bitmap 暂停
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("暂停", Resources.resourceCulture);
			}
		}

		internal static Bitmap 调度
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("调度", Resources.resourceCulture);
			}
		}

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;
	}
}
