// The names the HuiChuan client's procedural-idea screen (ProceduralIdeaControl) and its editor chain (ProceduralIdeaEdit,
// ModuleProceduralIdeaEditor, ProceduralIdeaAdd) give the hotkey, the export result, the material sizes, the image and
// video pickers and the background run, handing on to what the client has.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.HuiChuan.Model;
using TSize = QuaveNor.Thumbnail.Size;

namespace Prilarix.HuiChuan.Client
{
    public partial class HotkeyManager
    {
        // HotkeyManager.DeleteReAdd (ProceduralIdeaControl): the delete-re-add key, as DeleReAdd.
        public const string DeleteReAdd = DeleReAdd;
    }
}

// ProceduralIdeaAdd names it under Prilarix.HuiChuan.Client.Bll; a namespace of that name would hide the built
// Prilarix.HuiChuan.Bll from the client's files that write Bll.<class>, so it stands in the built Bll and the caller names it there.
namespace Prilarix.HuiChuan.Bll
{
    // BMaterialImage (ProceduralIdeaAdd): the picture sizes each material kind takes (the image picker's and ImageSingle's
    // size filter) and the video sizes for them (the video picker's and ImageVideoNew's).
    internal static class BMaterialImage
    {
        // Values chosen (the code shows none): the sizes ModuleProceduralIdeaEditor gives the same styles, 16:9 pictures
        // for the single picture, the three-picture size (150x100, as ImageThree_g) for the three pictures, and the 16:9 and
        // 9:16 covers for the video.
        internal static readonly Dictionary<EMaterialEditType, List<TSize>> dEditType2EMaterialTypes = new Dictionary<EMaterialEditType, List<TSize>>
        {
            { EMaterialEditType.Pic, new List<TSize> { new TSize(640, 360), new TSize(1280, 720), new TSize(1920, 1080) } },
            { EMaterialEditType.ThreePic, new List<TSize> { new TSize(150, 100) } },
            { EMaterialEditType.Video, new List<TSize> { new TSize(640, 360), new TSize(1280, 720), new TSize(1920, 1080), new TSize(720, 1280), new TSize(1080, 1920) } },
        };

        // GetVideoMaterialTypes(sizes): the same sizes in the form the video picker takes.
        internal static List<System.Windows.Size> GetVideoMaterialTypes(List<TSize> sizes) => sizes?.Select(s => new System.Windows.Size(s.Width, s.Height)).ToList();
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    // AppInfo (ModuleProceduralIdeaEditor): the sizes of each material kind (MaterialSize) and the video sizes for them
    // (VideoSize), as BMaterialImage keeps them, and the domains of the platform's stored picture paths.
    internal static class AppInfo
    {
        internal static Dictionary<EMaterialEditType, List<TSize>> MaterialSize => Prilarix.HuiChuan.Bll.BMaterialImage.dEditType2EMaterialTypes;

        internal static readonly VideoSizes VideoSize = new VideoSizes();

        internal sealed class VideoSizes
        {
            internal List<TSize> this[List<TSize> sizes] => Prilarix.HuiChuan.Bll.BMaterialImage.GetVideoMaterialTypes(sizes)?.Select(s => new TSize((int)s.Width, (int)s.Height)).ToList();
        }

        internal static string HuichuanDomain => QuaveNor.Properties.Resources.Huichuan_Domain;

        // Value chosen: no BelnoDex domain is kept anywhere; its pictures are read through the same HuiChuan domain.
        internal static string BelnoDexDomain => HuichuanDomain;
    }

    // SDKConvert.Instance.ToURL(accId, path) (ModuleProceduralIdeaEditor): a stored platform picture path as the picture
    // to show, the cached file of the uploaded picture with that path where there is one (BImage.GetImageLocalPathById),
    // else the path, as the client's HcMaterialHelper.GetImagePathByUrl (not built) reads it.
    internal sealed class SDKConvert
    {
        internal static readonly SDKConvert Instance = new SDKConvert();

        internal string ToURL(long accId, string url)
        {
            var cmd = Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Select(Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Id);
            cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialUploadImage.HcImageUrl == url;
            object id = cmd.ExecuteScalar(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId));
            return (id == null ? null : Prilarix.HuiChuan.Bll.Base.BImage.GetImageLocalPathById(accId, System.Convert.ToInt64(id))) ?? url;
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.SetResult(failed, succeeded, file, title) (ProceduralIdeaControl's export): the export's closing log
        // line, as WriteExportCsvLog writes it for the other exports.
        public void SetResult(int failCount, int sucessCount, string fileName, string title) => WriteExportCsvLog(sucessCount, failCount, fileName, title, "智能推广");

        // customprogress.SetComplete() (ProceduralIdeaAdd): the work is done, as ReportFinish reports it.
        internal void SetComplete() => ReportFinish();
    }

    public partial class ModuleImageSelector
    {
        // FromLocalEdit(isThree) (ModuleProceduralIdeaEditor) and SetSpecificImage(isThree) (ProceduralIdeaAdd): the
        // three-picture kind takes pictures in threes, as SetRequireMultipleOfThree sets it.
        internal void FromLocalEdit(bool aIsThree) => SetRequireMultipleOfThree(aIsThree);

        internal void SetSpecificImage(bool aIsThree) => SetRequireMultipleOfThree(aIsThree);
    }

    public partial class ModuleVideoSelector
    {
        // SetAccounts(accounts, accountInfo: sizes) (ModuleProceduralIdeaEditor): the sizes as the picker's size form
        // takes them, with no orientation, as ProceduralIdeaAdd calls it.
        public void SetAccounts(List<long> aAccIds, List<TSize> accountInfo) => SetAccounts(aAccIds, null, Prilarix.HuiChuan.Bll.BMaterialImage.GetVideoMaterialTypes(accountInfo), false);
    }

    public partial class ImageVideoNew
    {
        // new ImageVideoNew(accounts, item, sizes) with the thumbnail sizes (ModuleProceduralIdeaEditor).
        public ImageVideoNew(List<long> accountIds, ModuleIdeaContentNew.ImageItem imageItem, List<TSize> sizes)
            : this(accountIds, imageItem, Prilarix.HuiChuan.Bll.BMaterialImage.GetVideoMaterialTypes(sizes))
        {
        }
    }
}

namespace Prilarix.Common
{
    // ThreadEx.RunThreadAction2(progress, title, tip, work) (ProceduralIdeaAdd): the work behind the progress popup, as
    // the client's other progress runs start it (Progress.ProgressRun).
    internal static class ThreadEx
    {
        internal static void RunThreadAction2(Progress progress, string title, string tip, Action<Prilarix.HuiChuan.Client.Controls.CustomProgress> action)
            => Prilarix.HuiChuan.Client.Controls.ProgressShowExtensions.ProgressRun(progress, title, tip, action);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    // FiledConst.<column> (ProceduralIdeaEdit's save): the lower-cased names of the ProceduralIdeaEditor columns that
    // it matches the edited column against.
    internal static class FiledConst
    {
        internal const string Pics = "pics", ThreePics = "threepics", Videos = "videos", TitleContent = "titlecontent", CommonSource = "commonsource";
    }
}
