/*
 * Keeps four maps keyed by a local video path and saves them as JSON text in INI files under the
 * user's idea-video material folder, with one section per map. The constructor sets the folder and
 * then merges each stored map into memory. Write and its callers, SaveLocalVideoMessage and
 * SetDic, add only keys that are not yet present and then rewrite the first three sections.
 * GetAfterUploadMessage reads these maps to get a video id for a target account. It first looks
 * for an existing file, then tries sharing from the source account, and then tries downloading and
 * uploading. Three of the maps are static, so every instance reads and merges into the same shared
 * data.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Prilarix.HuiChuan.Client
{
    public class VideoIdeaManagement
    {
        /// <summary>
        /// Instance map from a path to a pair of a string and a MyUriEx. Item2 supplies the source
        /// account, URI and URI type that GetAfterUploadMessage uses.
        /// </summary>
        public Dictionary<string, (string, QuaveNor.MyUriEx)> ResourceDic;
        /// <summary>
        /// Static map, so every constructed instance merges into it and every instance shares its
        /// entries.
        /// </summary>
        public static Dictionary<string, string> VideoLocalPathDic = new Dictionary<string, string>();
        public static Dictionary<string, VideoSelectorItem> ValueOfVideoDic = new Dictionary<string, VideoSelectorItem>();

        public static Dictionary<string, (string, string)> VideoAndCoversDic = new Dictionary<string, (string, string)>();
        private string materialPath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoIdeaManagement()
        {
            // materialPath must be set before the Load calls, because each Get*ByIni method builds
            // its INI path from it.
            materialPath = QuaveNor.Config.GetUserMaterialPath(EPlatform.Local_Video, SDK.EForderType.Idea);
            // ResourceDic must exist before LoadResourceDic adds to it.
            ResourceDic = new Dictionary<string, (string, QuaveNor.MyUriEx)>();
            LoadResourceDic();
            LoadVideoLocalPathDic();
            LoadValueOfVideoDic();
            LoadVideoAndCoversDic();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, (string, QuaveNor.MyUriEx)> GetResourceByIni()
        {
            IniFileHelper iniFileHelper = new IniFileHelper(Path.Combine(materialPath + "/IdeaVideo_Updata.ini"));
            // A missing key yields the default "" for Deserialize. The Load methods treat a null
            // result as meaning nothing is stored.
            return MyJson.Deserialize<Dictionary<string, (string, QuaveNor.MyUriEx)>>(iniFileHelper.ReadString("Dictionary1", "value", ""));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, string> GetVideoLocalPathMessageByIni()
        {
            IniFileHelper iniFileHelper = new IniFileHelper(Path.Combine(materialPath + "/IdeaVideo_Updata.ini"));
            return MyJson.Deserialize<Dictionary<string, string>>(iniFileHelper.ReadString("Dictionary2", "value", ""));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, VideoSelectorItem> GetValueOfVideoMessageByIni()
        {
            IniFileHelper iniFileHelper = new IniFileHelper(Path.Combine(materialPath + "/IdeaVideo_Updata.ini"));
            return MyJson.Deserialize<Dictionary<string, VideoSelectorItem>>(iniFileHelper.ReadString("Dictionary3", "value", ""));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, (string, string)> GetValueOfVideoAndCoverByIni()
        {
            // This map lives in a separate INI file, IdeaVideo_Updata4.ini, under section
            // Dictionary4. The other three share IdeaVideo_Updata.ini.
            IniFileHelper iniFileHelper = new IniFileHelper(Path.Combine(materialPath + "/IdeaVideo_Updata4.ini"));
            return MyJson.Deserialize<Dictionary<string, (string, string)>>(iniFileHelper.ReadString("Dictionary4", "value", ""));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadResourceDic()
        {
            Dictionary<string, (string, QuaveNor.MyUriEx)> resourceByIni = GetResourceByIni();
            if (resourceByIni != null)
            {
                foreach (KeyValuePair<string, (string, QuaveNor.MyUriEx)> item in resourceByIni)
                {
                    // Keys already in memory are kept and the stored value for them is ignored.
                    // For the static maps, this means entries added by an earlier instance survive
                    // a later instance's load.
                    if (!ResourceDic.ContainsKey(item.Key))
                    {
                        ResourceDic.Add(item.Key, item.Value);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadVideoLocalPathDic()
        {
            Dictionary<string, string> videoLocalPathMessageByIni = GetVideoLocalPathMessageByIni();
            if (videoLocalPathMessageByIni != null)
            {
                foreach (KeyValuePair<string, string> item in videoLocalPathMessageByIni)
                {
                    if (!VideoLocalPathDic.ContainsKey(item.Key))
                    {
                        VideoLocalPathDic.Add(item.Key, item.Value);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadValueOfVideoDic()
        {
            Dictionary<string, VideoSelectorItem> valueOfVideoMessageByIni = GetValueOfVideoMessageByIni();
            if (valueOfVideoMessageByIni != null)
            {
                foreach (KeyValuePair<string, VideoSelectorItem> item in valueOfVideoMessageByIni)
                {
                    if (!ValueOfVideoDic.ContainsKey(item.Key))
                    {
                        ValueOfVideoDic.Add(item.Key, item.Value);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadVideoAndCoversDic()
        {
            Dictionary<string, (string, string)> valueOfVideoAndCoverByIni = GetValueOfVideoAndCoverByIni();
            if (valueOfVideoAndCoverByIni != null)
            {
                foreach (KeyValuePair<string, (string, string)> item in valueOfVideoAndCoverByIni)
                {
                    if (!VideoAndCoversDic.ContainsKey(item.Key))
                    {
                        VideoAndCoversDic.Add(item.Key, item.Value);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long GetAfterUploadMessage(long tarAccid, string localImgPath)
        {
            // Only paths that have a stored VideoSelectorItem go further. Any other path returns 0
            // straight away.
            if (ValueOfVideoDic != null && ValueOfVideoDic.TryGetValue(localImgPath, out var value))
            {
                // The file name without folder or extension serves as the lookup key. If the
                // target account already has a file with that key, its Id is returned and nothing
                // is uploaded.
                string videoMD = GetVideoMD5(localImgPath);
                VideoFileInfo videoFileItem = BIdea.GetVideoFileItem(tarAccid, videoMD);
                if (videoFileItem != null)
                {
                    return videoFileItem.Id;
                }
                if (ResourceDic.TryGetValue(localImgPath, out var value2))
                {
                    // The source account comes from the stored URI's AccountId. If that text does
                    // not convert, it becomes 0, which makes SameSubjectSharVideo return 0 at
                    // once.
                    long videoId = SameSubjectSharVideo(tarAccid, MyConvert.ToLong(value2.Item2.AccountId, 0L), value);
                    if (videoId > 0)
                    {
                        return videoId;
                    }
                    // value3 stays null when no local path was stored for this video.
                    VideoLocalPathDic.TryGetValue(localImgPath, out var value3);
                    // A stored local path whose file is missing is downloaded to that path and
                    // then uploaded. If the download or the upload fails, no other branch is tried
                    // and the method returns 0.
                    if (value3 != null && !File.Exists(value3))
                    {
                        var t = QuaveNor.MyRequest.GetDown(new Progress($"Id={tarAccid}"), value2.Item2.Uri, Encoding.UTF8, value3);
                        if (t == ProgressState.Success)
                        {
                            if (QuaveNor.Feed.Lanmenia.Material.UploadVideo(tarAccid, value3).Status == QuaveNor.EStatus.Success)
                            {
                                return BIdea.GetVideoId(tarAccid, value3);
                            }
                        }

                    }
                    else if (value2.Item2.Type == QuaveNor.EMyUriType.TencentCloud)
                    {
                        // This branch is reached when no local path is stored or the stored file
                        // exists, and the URI type is TencentCloud. The video is then uploaded by
                        // its URI, not by a local file.
                        if (QuaveNor.Feed.Lanmenia.Material.UploadVideo(tarAccid, value2.Item2?.Uri).Status == QuaveNor.EStatus.Success)
                        {
                            return BIdea.GetVideoId(tarAccid, value2.Item2?.Uri);
                        }
                    }
                    else if (value3 != null)
                    {
                        // This branch handles a local file that already exists and whose URI is
                        // not TencentCloud, so the file is uploaded directly.
                        if (QuaveNor.Feed.Lanmenia.Material.UploadVideo(tarAccid, value3).Status == QuaveNor.EStatus.Success)
                        {
                            return BIdea.GetVideoId(tarAccid, value3);
                        }
                    }
                }

            }
            // 0 means no video id could be resolved for the target account.
            return 0L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Dictionary<string, (string, QuaveNor.MyUriEx)> aResourceDic, Dictionary<string, string> aLocalPath, Dictionary<string, VideoSelectorItem> aVideoDic)
        {
            // Any exception is logged and swallowed, so callers get no sign of failure. Entries
            // merged before the failure stay in memory.
            try
            {
                if (aResourceDic != null)
                {
                    foreach (KeyValuePair<string, (string, QuaveNor.MyUriEx)> res in aResourceDic)
                    {
                        // As when loading, existing keys win, so Write never updates the value for
                        // a path that is already present.
                        if (!ResourceDic.ContainsKey(res.Key))
                        {

                            ResourceDic.Add(res.Key, res.Value);
                        }
                    }
                }
                if (aLocalPath != null)
                {
                    foreach (KeyValuePair<string, string> local in aLocalPath)
                    {
                        if (!VideoLocalPathDic.ContainsKey(local.Key))
                        {
                            VideoLocalPathDic.Add(local.Key, local.Value);
                        }
                    }
                }
                if (aVideoDic != null)
                {
                    foreach (KeyValuePair<string, VideoSelectorItem> option in aVideoDic)
                    {
                        if (!ValueOfVideoDic.ContainsKey(option.Key))
                        {
                            ValueOfVideoDic.Add(option.Key, option.Value);
                        }
                    }
                }
                // The whole merged maps are serialized, not just the new entries. So every entry
                // loaded at construction is written back as well.
                IniFileHelper iniFileHelper = new IniFileHelper(Path.Combine(materialPath + "/IdeaVideo_Updata.ini"));
                iniFileHelper.WriteString("Dictionary1", "value", MyJson.SerializeObject(ResourceDic));
                iniFileHelper.WriteString("Dictionary2", "value", MyJson.SerializeObject(VideoLocalPathDic));
                iniFileHelper.WriteString("Dictionary3", "value", MyJson.SerializeObject(ValueOfVideoDic));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("写入视频到文件发生错误！", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveLocalVideoMessage(string aVideoPath)
        {
            try
            {
                if (aVideoPath != "")
                {
                    // The cover path swaps the text after the last '.' for ".jpg". For example,
                    // "D:/v/a.mp4" gives "D:/v/a.jpg". A path without '.' makes Remove throw, and
                    // the catch below logs it.
                    var aVideoPath2 = aVideoPath.Remove(aVideoPath.LastIndexOf(".")) + ".jpg";
                    // One entry keyed by the video path goes into each of the three maps. The jpg
                    // path serves as the resource string, the local path and the video URI.
                    Write(new Dictionary<string, (string, QuaveNor.MyUriEx)>() { { aVideoPath, (aVideoPath2, new QuaveNor.MyUriEx() { Plat = (QuaveNor.EPlatform)EPlatform.Local_Video, Uri = aVideoPath2 }) } },
                        new Dictionary<string, string>() { { aVideoPath, aVideoPath2 } },
                        new Dictionary<string, VideoSelectorItem>() { { aVideoPath, new VideoSelectorItem() { VideoUri = (QuaveNor.MyUriEx)aVideoPath2 } } });
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("保存视频本地信息发生错误！" + ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDic(List<ImageVideoNew> source)
        {
            try
            {
                Dictionary<string, (string, QuaveNor.MyUriEx)> localResourceDic = new Dictionary<string, (string, QuaveNor.MyUriEx)>();
                Dictionary<string, string> localLocalPathDic = new Dictionary<string, string>();
                Dictionary<string, VideoSelectorItem> localValueOfVideoDic = new Dictionary<string, VideoSelectorItem>();
                foreach (var item in source)
                {
                    // Items whose DataContext is not an ImageItem, or that have no VideoUri, are
                    // skipped.
                    ModuleIdeaContentNew.ImageItem imageItem = item.DataContext as ModuleIdeaContentNew.ImageItem;
                    if (imageItem != null && imageItem.VideoUri != null)
                    {
                        var image = imageItem.Image2;
                        // Image2 is the key for all three maps. When several items share an
                        // Image2, the first one wins.
                        if (!localResourceDic.ContainsKey(image))
                        {
                            localResourceDic.Add(image, (imageItem.Image1, imageItem.VideoUri));
                        }
                        string videoMD = GetVideoMD5(image);
                        // The account comes from VideoUri.AccountId, with 0 when it does not
                        // convert. A local path is recorded only when a matching video file record
                        // is found for that account.
                        VideoFileInfo videoFileItem = BIdea.GetVideoFileItem(MyConvert.ToLong(imageItem.VideoUri.AccountId, 0L), videoMD);
                        if (videoFileItem != null && !localLocalPathDic.ContainsKey(image))
                        {
                            localLocalPathDic.Add(image, videoFileItem.FullFile);
                        }
                        if (!localValueOfVideoDic.ContainsKey(image))
                        {
                            localValueOfVideoDic.Add(image, new VideoSelectorItem
                            {
                                VideoId = imageItem.videoId,
                                Image = imageItem.Image2,
                                ThumbnailImagePath = imageItem.Image1,
                                VideoUri = imageItem.VideoUri
                            });
                        }
                    }

                }
                // The merge in Write keeps existing keys. So for paths already stored, the values
                // built here are discarded.
                Write(localResourceDic, localLocalPathDic, localValueOfVideoDic);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SteDic方法添加发生错误！", ex);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetVideoMD5(string pathString)
        {
            // Keeps the text after the last '/'. If there is no '/', LastIndexOf gives -1, so the
            // whole string is kept.
            pathString = pathString.Substring(pathString.LastIndexOf("/") + 1);
            // Cuts at the first '.', so "C:/m/abc123.mp4" gives "abc123" and "x/a.b.mp4" gives
            // "a". A name without '.' makes Remove throw.
            pathString = pathString.Remove(pathString.IndexOf("."));
            return pathString;
        }

        /// <summary>
        /// 非同一个素材主体共享视频
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long SameSubjectSharVideo(long tarAccid, long sourceAccid, VideoSelectorItem selectorItem)
        {
            // A source account of 0 means none could be found, so nothing is shared.
            if (sourceAccid == 0) return 0;
            if (tarAccid != sourceAccid)
            {
                // The same account needs no sharing. IsReturnId decides whether a share is
                // attempted at all.
                if (ClientHelper.LocalVideoHelper.IsReturnId(sourceAccid, tarAccid, selectorItem.VideoId))
                {
                    var sourceId = sourceAccid;
                    var returnArray = QuaveNor.Feed.Lanmenia.Material.SharVideo(sourceId, new CopyVideoModel()
                    {
                        copyMetadata = new CopyMetadata()
                        {
                            keys = new string[] { selectorItem.VideoKey },
                            destUserIds = new string[] { tarAccid.ToString() }
                        }
                    });
                    // On a failed share, each failure message is logged and 0 is returned.
                    if (returnArray.Status != QuaveNor.EStatus.Success)
                    {
                        foreach (var item in returnArray.Fails)
                        {
                            LogHelper.Log.Error(item.Message.ToString());
                        }
                        return 0;
                    }
                    // After sharing, the lookup uses the item's Md5 property, not a key taken from
                    // the file name as GetAfterUploadMessage does.
                    var videoMD = selectorItem.Md5;
                    VideoFileInfo videoFileItem = BIdea.GetVideoFileItem(tarAccid, videoMD);
                    if (videoFileItem != null)
                    {
                        return videoFileItem.Id;
                    }
                }
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertToOnlieImage(long accid, string localPath, bool isHor = false)
        {
            // Passes all three arguments through unchanged, including the isHor flag.
            return BIdea.ConvertToOnliePath(accid, localPath, isHor);
        }
    }
}
