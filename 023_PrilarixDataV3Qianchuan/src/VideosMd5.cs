using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-视频md5对应表
    /// </summary>
    public class VideosMd5 : Table
    {
		public Column MD5
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return md5;
			}
        }
		public Column Extension
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return extension;
			}
        }
		public Column CoverExtension
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return coverExtension;
			}
        }
		public Column MaterialId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return materialId;
			}
        }
		public Column Id
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return id;
			}
        }
        private readonly Column md5;
        private readonly Column extension;
        private readonly Column coverExtension;
        private readonly Column materialId;
        private readonly Column id;
    }
}
