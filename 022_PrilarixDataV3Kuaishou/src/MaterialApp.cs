/*
 * Defines a table type with eleven columns, each stored in a readonly field and exposed by a
 * get-only property whose getter is marked NoInlining. No setter exists, so once construction ends
 * every property returns the same Column on each call.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialApp : Table
    {
        /// <summary>
        /// AppId is one of three tables here with this column name, alongside
        /// MaterialConversionInfos and MaterialConvert.
        /// </summary>
        public Column AppId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appId; }
        }

        public Column Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return url; }
        }

        public Column AppVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appVersion; }
        }

        public Column AppName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appName; }
        }

        public Column AppIconUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appIconUrl; }
        }

        /// <summary>
        /// The same ImageToken column name is declared on MaterialImage and ImagesMd5.
        /// </summary>
        public Column ImageToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageToken; }
        }

        public Column PackageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return packageName; }
        }

        public Column Platform
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platform; }
        }

        /// <summary>
        /// MaterialConvert also declares an UpdateTime column.
        /// </summary>
        public Column UpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return updateTime; }
        }

        /// <summary>
        /// The property is spelled UseSDK but reads the field useSdk; renaming one does not rename
        /// the other.
        /// </summary>
        public Column UseSDK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return useSdk; }
        }

        public Column AppPrivacyUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appPrivacyUrl; }
        }

        /// <summary>
        /// The fields follow the same order as their properties.
        /// </summary>
        private readonly Column appId;
        private readonly Column url;
        private readonly Column appVersion;
        private readonly Column appName;
        private readonly Column appIconUrl;
        private readonly Column imageToken;
        private readonly Column packageName;
        private readonly Column platform;
        private readonly Column updateTime;
        private readonly Column useSdk;
        private readonly Column appPrivacyUrl;

    }

}
