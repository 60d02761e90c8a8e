// The ResourceManager and culture members that the accessors of these resource classes read and that
// none of their pieces declares (each class is split over several files; the generated part holding
// these members is not among them). Written as ResGen writes them: one ResourceManager per class,
// created on first use for the resources named after the class, and one culture that every accessor
// passes (null: the thread's CurrentUICulture). Where the pieces read the same manager or culture
// under several names, the other names return the first.

namespace App.Resources
{
    internal partial class LocalizedStrings
    {
        internal static global::System.Resources.ResourceManager ResourceManager => Manager;
        internal static global::System.Resources.ResourceManager ResourceStore => Manager;
        internal static global::System.Resources.ResourceManager Resources => Manager;
    }
}

namespace App.Resources
{
    internal partial class StringResources
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager StringManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("App.Resources.StringResources", typeof(StringResources).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo svmCwirmleg;
    }
}

namespace App.Resources2
{
    internal partial class ResourceStrings
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager Manager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("App.Resources2.ResourceStrings", typeof(ResourceStrings).Assembly)); }
        }

        internal static global::System.Resources.ResourceManager ResourceManager => Manager;

        internal static global::System.Resources.ResourceManager k9WYNS4O93g => Manager;

        internal static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Globalization.CultureInfo WurAVRwAuec { get { return resourceCulture; } set { resourceCulture = value; } }

        internal static global::System.Globalization.CultureInfo YVS3T07Tinn { get { return resourceCulture; } set { resourceCulture = value; } }
    }
}

namespace App.Resources3
{
    internal partial class LocalizedStrings
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager Manager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("App.Resources3.LocalizedStrings", typeof(LocalizedStrings).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace App.Resources4
{
    internal partial class ResourceStrings
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager Manager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("App.Resources4.ResourceStrings", typeof(ResourceStrings).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace JW.SDK.v3.NetFramework48.Properties
{
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("JW.SDK.v3.NetFramework48.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo RvdtFkO0GlJ;
    }
}

namespace Localization
{
    internal partial class LocalizedStrings
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("Localization.LocalizedStrings", typeof(LocalizedStrings).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace Localization
{
    internal partial class ResourceStrings
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager Manager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("Localization.ResourceStrings", typeof(ResourceStrings).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace QuaveNor.Properties
{
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("QuaveNor.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static global::System.Resources.ResourceManager OaDkG8yD0od => ResourceManager;

        internal static global::System.Resources.ResourceManager nwiud8NcDgN => ResourceManager;

        internal static global::System.Globalization.CultureInfo RvdtFkO0GlJ;

        internal static global::System.Globalization.CultureInfo TUaIpiGdQfV { get { return RvdtFkO0GlJ; } set { RvdtFkO0GlJ = value; } }
    }
}

namespace QuaveNor.Resources
{
    internal partial class NotAvailableInCountryUiData
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("QuaveNor.Resources.NotAvailableInCountryUiData", typeof(NotAvailableInCountryUiData).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo TUaIpiGdQfV;
    }
}

namespace QuaveNor.SecretRes
{
    internal partial class ResWord
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager OaDkG8yD0od
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("QuaveNor.SecretRes.ResWord", typeof(ResWord).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo TUaIpiGdQfV;
    }
}

namespace QuaveNor.v3.Properties
{
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("QuaveNor.v3.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static global::System.Resources.ResourceManager nwiud8NcDgN => ResourceManager;

        internal static global::System.Globalization.CultureInfo RvdtFkO0GlJ;

        internal static global::System.Globalization.CultureInfo TUaIpiGdQfV { get { return RvdtFkO0GlJ; } set { RvdtFkO0GlJ = value; } }
    }
}

namespace QuaveNor.v3.Resources
{
    internal partial class SdkResources
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager nwiud8NcDgN
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("QuaveNor.v3.Resources.SdkResources", typeof(SdkResources).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo RvdtFkO0GlJ;
    }
}

namespace QuaveNor.v3
{
    internal partial class Strings
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("QuaveNor.v3.Strings", typeof(Strings).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo RvdtFkO0GlJ;
    }
}

namespace Resources
{
    internal partial class LocalizedStrings
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("Resources.LocalizedStrings", typeof(LocalizedStrings).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace UtHml5yCOn7V4y3Qur
{
    internal partial class o3WgSETaaRsottuXkm
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("UtHml5yCOn7V4y3Qur.o3WgSETaaRsottuXkm", typeof(o3WgSETaaRsottuXkm).Assembly)); }
        }

        internal static global::System.Resources.ResourceManager nwiud8NcDgN => ResourceManager;

        internal static global::System.Globalization.CultureInfo RvdtFkO0GlJ;
    }
}

namespace a8Cj0DvH9F9syEV9mi
{
    internal partial class Loc
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("a8Cj0DvH9F9syEV9mi.Loc", typeof(Loc).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace a8Cj0DvH9F9syEV9mi
{
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("a8Cj0DvH9F9syEV9mi.Resources", typeof(Resources).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace a8Cj0DvH9F9syEV9mi
{
    internal partial class lm6nkyIausm59exdWK
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("a8Cj0DvH9F9syEV9mi.lm6nkyIausm59exdWK", typeof(lm6nkyIausm59exdWK).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace iU7ldI9GyBcIsXwliB
{
    internal partial class VicEbeuI0v8vAqdFD4
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4", typeof(VicEbeuI0v8vAqdFD4).Assembly)); }
        }

        internal static global::System.Resources.ResourceManager OaDkG8yD0od => ResourceManager;

        internal static global::System.Globalization.CultureInfo TUaIpiGdQfV;
    }
}

namespace wMOFqeK0KhAobouu4x
{
    internal partial class ErrorMessages
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("wMOFqeK0KhAobouu4x.ErrorMessages", typeof(ErrorMessages).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace wMOFqeK0KhAobouu4x
{
    internal partial class ErrorMsg
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("wMOFqeK0KhAobouu4x.ErrorMsg", typeof(ErrorMsg).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace wMOFqeK0KhAobouu4x
{
    internal partial class GenericResources
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("wMOFqeK0KhAobouu4x.GenericResources", typeof(GenericResources).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace wMOFqeK0KhAobouu4x
{
    internal partial class LocalizedStrings
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("wMOFqeK0KhAobouu4x.LocalizedStrings", typeof(LocalizedStrings).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace wMOFqeK0KhAobouu4x
{
    internal partial class ResourceStrings
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("wMOFqeK0KhAobouu4x.ResourceStrings", typeof(ResourceStrings).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace wMOFqeK0KhAobouu4x
{
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("wMOFqeK0KhAobouu4x.Resources", typeof(Resources).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}

namespace wMOFqeK0KhAobouu4x
{
    internal partial class StringValue
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("wMOFqeK0KhAobouu4x.StringValue", typeof(StringValue).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo resourceCulture;
    }
}
