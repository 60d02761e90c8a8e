/*
 * Describes a table with three columns, MD5, Extension and ImageId. It uses the same property
 * names as the MD5 and Extension columns of the other image tables and the ImageId of ImageManage.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class ImageManageMd5 : Table
    {
        private readonly Column md5;
        private readonly Column extension;
        private readonly Column imageId;

        public Column MD5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return md5; }
        }

        public Column Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return extension; }
        }

        public Column ImageId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageId; }
        }
    }
}
