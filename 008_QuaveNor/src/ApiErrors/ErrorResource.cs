// The error-text tables that QuaveNor.ErrorManager (RegionManager.cs) reads per platform, written
// from that caller in the form of a generated resource class. The .resources they name are not
// part of these sources, so a lookup finds no text and ErrorManager answers with the code.
namespace QuaveNor.Baidu
{
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuaveNor.Baidu.ErrorResource", typeof(ErrorResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

namespace QuaveNor.QH360
{
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuaveNor.QH360.ErrorResource", typeof(ErrorResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

namespace QuaveNor.Sogou
{
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuaveNor.Sogou.ErrorResource", typeof(ErrorResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

namespace QuaveNor.Velsalix
{
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuaveNor.Velsalix.ErrorResource", typeof(ErrorResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

namespace QuaveNor.Toutiao
{
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuaveNor.Toutiao.ErrorResource", typeof(ErrorResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

namespace QuaveNor.Tencent
{
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuaveNor.Tencent.ErrorResource", typeof(ErrorResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

namespace QuaveNor.Baidu.Feed
{
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuaveNor.Baidu.Feed.ErrorResource", typeof(ErrorResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

namespace QuaveNor.Kuaishou
{
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuaveNor.Kuaishou.ErrorResource", typeof(ErrorResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

namespace QuaveNor.Lanmenia
{
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuaveNor.Lanmenia.ErrorResource", typeof(ErrorResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
