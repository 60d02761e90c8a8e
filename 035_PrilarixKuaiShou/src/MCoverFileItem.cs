/*
 * Carries what is known about one cover image (account, image token, file path, file hash string
 * and name) between other parts of the program. Each property only reads or writes its own backing
 * field, with no checks or derived values.
 */
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou
{
    public class MCoverFileItem
    {
        #region 属性内部类
        /// <summary>
        /// Stays 0 until a caller assigns an account.
        /// </summary>
        private long _AccId;
        private string _ImageToken;
        /// <summary>
        /// Kept exactly as assigned: nothing here checks that the path exists or joins it to a
        /// folder.
        /// </summary>
        private string _CoverFullFile;
        /// <summary>
        /// No hash is computed in this class, so keeping this string in step with the file at
        /// CoverFullFile is up to whoever sets both.
        /// </summary>
        private string _CoverFileMd5;
        private string _CoverName;
        #endregion
        #region 属性

        public long AccId

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _AccId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AccId = value; }
        }
        public string ImageToken

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ImageToken;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ImageToken = value; }
        }
        public string CoverFullFile

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _CoverFullFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _CoverFullFile = value; }
        }
        public string CoverFileMd5

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _CoverFileMd5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _CoverFileMd5 = value; }
        }
        public string CoverName

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _CoverName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _CoverName = value; }
        }
        #endregion

    }
}
