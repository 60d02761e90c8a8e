using System.Collections.Generic;

namespace QuaveNor.Toutiao
{
    // Written from 065's callers (ADComm, ImageVideo, IdeaEditControl, ProceduralIdeaCreateControl): the local
    // image/video records of an account looked up by md5, id or url, read as Material's own lookups read them.
    public partial class Material
    {
        public static List<Model.ImageFileInfo> GetImageMd5Detail(Auth auth, BrilaViaKeyType keyType, params object[] datas)
        {
            return DataManager.Methods.ImageTtMd5_DetailListArray(auth, keyType, datas);
        }

        public static List<Model.VideoFileInfo> GetVideoMd5Detail(Auth auth, BrilaViaKeyType keyType, params object[] datas)
        {
            return DataManager.Methods.VideoTtMd5_DetailListArray(auth, keyType, datas);
        }

        // 065 ADComm binds a video to another account of the same company under this name.
        public static ReturnArray<Model.FileMaterial> MaterialBind(long accountId, Model.FileMaterialInfo[] datas) => AddFileMaterialBind(accountId, datas);
    }
}
