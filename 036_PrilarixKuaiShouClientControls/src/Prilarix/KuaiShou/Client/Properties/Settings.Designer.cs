using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Client.Properties
{
	  [CompilerGenerated]
	  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
	  internal sealed class Settings : ApplicationSettingsBase
	  {
		    public static Settings Default
		    {
			      [MethodImpl(MethodImplOptions.NoInlining)]
			      get
			      {
				        return Settings.defaultInstance;
			      }
		    }

		    private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
	  }
}
