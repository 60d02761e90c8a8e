/*
 * Describes an app table as a Table with seven columns: document id, app name, APK name, app URL,
 * channel id, channel package and app status.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class App : Table
    {
        /// <summary>
        /// Each column lives in a read-only field and is reached only through the property of the
        /// same name below.
        /// </summary>
        private readonly Column docId;
        private readonly Column appName;
        private readonly Column apkName;
        private readonly Column appUrl;
        private readonly Column channelId;
        private readonly Column channelPackage;
        private readonly Column appStatus;

        public Column DocId
        {
            // NoInlining keeps the JIT from inlining this getter into its callers; every getter in
            // this file has it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return docId; }
        }

        public Column AppName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appName; }
        }

        public Column ApkName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return apkName; }
        }

        public Column AppUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appUrl; }
        }

        public Column ChannelId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return channelId; }
        }

        public Column ChannelPackage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return channelPackage; }
        }

        public Column AppStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appStatus; }
        }
    }
}
