namespace QuaveNor
{
    /// <summary>
    /// 文件夹类型
    /// </summary>
    public enum EForderType
    {
        /// <summary>
        /// 空
        /// </summary>
        None,

        /// <summary>
        /// 图片
        /// </summary>
        Image,

        /// <summary>
        /// 视频
        /// </summary>
        Video,
        // The folder of recently uploaded pictures (031 ImageSelector); no value shown, numbered after Video.
        RecentUpload,
        // Spellings the Lanmenia feed (009) uses, each the value of the member it names.
        VIDEO = Video,
        // 013 UploadVideoToLibrary's name for the video folder.
        视频 = Video,
        video = Video,
        IMAGE = Image,
        image = Image,
        // 013 ModuleVideoUpload's name for the picture folder (its video covers).
        My_Image = Image,
        /// <summary>
        /// 新版创意图片: the folder of the creative images HuiChuan's BTag saves (no value shown: the next free number).
        /// </summary>
        NewADVer = 4,
        // Folders the data layers (014 BllSEM, 021 HuiChuan, 024 SEM) name with no value shown: numbered after the
        // last member (Original the original-material folder, Logo the logo folder, 文件夹 the image folder of 024).
        Original = 5,
        Logo = 6,
        文件夹 = 7,
        // The folder of HuiChuan's copywriting-component images (032 BImage); no value shown: a choice, a block of its own.
        compWenanWork = 120,
        // The name 058 Model.Download gives the picture folder it saves logos and images in.
        Picture = Image,
        // 032 HuiChuanCsvImport.ImageFiles: the folder the HuiChuan search-material images are saved in (Config.GetUserMaterialPath).
        Material = 121,
        // 013 IdeaItem: the default folder (the member of value 0).
        默认 = None,
        // 039's material screens (ModuleImageSelector, ModuleVideoSelector, UploadVideoToAcc, UploadVideoToLibrary):
        // folders of their own, no value shown: a choice, a block of their own.
        MIG = 280,
        VideoSelectorItems = 281,
        QianchuanVideo = 282,
        Nornal = 283,
        // 036's selectors: the image folder and the video library folder under their names.
        图片 = Image,
        视频库 = Video,
        // 065 ModuleVideoSelector: the folder of its recent-video list, the video folder.
        Videos = Video,
        // 065 ReportMaterialControl: the picture folder (as Picture), and the folder of the video previews, no value shown: numbered after the largest.
        Photos = Image,
        PhotosMiddle = 284,
        // 013 ImageCommon: the account's local folder its resized images go to; no value shown,
        // numbered after the largest (a choice).
        账户_本地 = 285,
        // 033 VideoIdeaManagement: the folder of its idea video ini files; no value shown, numbered after the largest.
        Idea = 286,
        // 013 ReportMaterialControl: the folder of the report's small video previews, as 065's (PhotosMiddle).
        报表小图 = PhotosMiddle,
        // 033 ModuleIdeaContentNew: its recent-video folder, the video type
        TypeVideo = Video,
        // 033 UploadTemplateManager: the folder of the day's downloaded app pictures; no value shown, numbered after the largest.
        EToday = 287,
        // 065 ModuleVideoUpload: the cache folder its video covers go to; no value shown, numbered after the largest.
        Catch = 288
    }
}
