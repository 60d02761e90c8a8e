using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Client.Properties
{
	  [CompilerGenerated]
	  [DebuggerNonUserCode]
	  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	  internal class Resources
	  {
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal Resources()
		    {
		    }

		    [EditorBrowsable(EditorBrowsableState.Advanced)]
		    internal static ResourceManager ResourceManager
		    {
			      [MethodImpl(MethodImplOptions.NoInlining)]
			      get
			      {
				        if (Resources.resourceMan == null)
				        {
					          Resources.resourceMan = new ResourceManager("Prilarix.KuaiShou.Client.Properties.Resources", typeof(Resources).Assembly);
				        }
				        return Resources.resourceMan;
			      }
		    }

		    [EditorBrowsable(EditorBrowsableState.Advanced)]
		    internal static CultureInfo Culture
		    {
			      [MethodImpl(MethodImplOptions.NoInlining)]
			      get
			      {
				        return Resources.resourceCulture;
			      }
			      [MethodImpl(MethodImplOptions.NoInlining)]
			      set
			      {
				        Resources.resourceCulture = value;
			      }
		    }

		    private static ResourceManager resourceMan;

		    private static CultureInfo resourceCulture;
	  }
}
