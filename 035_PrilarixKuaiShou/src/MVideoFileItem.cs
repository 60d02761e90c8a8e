/*
 * Carries one video file's details: its account, video id, thumbnail path, file hash string, name
 * and full path. The properties only pass values to and from their backing fields, so the object
 * does nothing until callers fill it. Every string starts as null and the account starts as 0.
 */
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou
{
    public class MVideoFileItem
    {
        #region 属性内部类
        private long _AccId;
        /// <summary>
        /// Only stored here: nothing in this class creates or checks the id.
        /// </summary>
        private string _VideoId;
        /// <summary>
        /// The thumbnail path is kept apart from VideoFullFile, and setting one never changes the
        /// other.
        /// </summary>
        private string _VideoThumbFullFile;
        /// <summary>
        /// A plain string with no hashing done here; it stays as set even if the file at
        /// VideoFullFile changes later.
        /// </summary>
        private string _VideoFileMd5;
        private string _VideoName;
        private string _VideoFullFile;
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
        public string VideoId

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _VideoId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _VideoId = value; }
        }
        public string VideoThumbFullFile

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _VideoThumbFullFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _VideoThumbFullFile = value; }
        }
        public string VideoFileMd5

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _VideoFileMd5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _VideoFileMd5 = value; }
        }
        public string VideoName

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _VideoName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _VideoName = value; }
        }
        public string VideoFullFile

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _VideoFullFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _VideoFullFile = value; }
        }
        #endregion

    }
}
