/*
 * Provides static helpers for the feed client: running a batch of per-selection jobs under one
 * progress dialog, gating operations on the user's permission flags, starting image and video
 * downloads through a shared pool, and turning an IdeaContent into a Material. RunSelectionTask
 * wires a ProgressGroup to a setup progress that builds and starts one child per selected key.
 * DownloadMaterials uses AppConfig.DownMaterialPool, looked up by platform, flag and image id, so
 * a download still waiting or running is not started twice. BuildMaterial uploads any local files
 * first, rewrites the model's URLs to the uploaded paths, then fills pictures or element lists by
 * idea type.
 */
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using MyConvert = Prilarix.Common.MyConvert;
using ProgressGroup = Prilarix.Common.ProgressGroup;
using ProgressState = Prilarix.Common.ProgressState;
using TaskProgress = Prilarix.Baidu.Feed.Client.Controls.TaskProgress;
using Material = QuaveNor.Baidu.Feed.Model.Material;
using IdeaContent = Prilarix.Baidu.Feed.Client.Controls.IdeaContent;

//
//素材管理
//
internal partial class FeedTasks
{
    /// <summary>
    /// The group's start function only starts the setup progress; that progress calls funcGetKeys,
    /// creates one child per key through action, starts each child and then attaches them all to
    /// the group. An empty key list adds no children and still reports Ok.
    /// </summary>
    internal static IResult RunSelectionTask<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, IProgress> action, string header = "发布数据", string footer = "")
    {
        ProgressGroup group = new ProgressGroup(header);
        Progress selectKey = new Progress("初始化上传参数", null);
        selectKey.StartRunFunction = (p, parent) =>
        {
            var items = funcGetKeys();
            // The setup progress keeps the item count in Tag, so three selected rows give Tag = 3.
            selectKey.Key = "";
            selectKey.Tag = items.Count;

            List<IProgress> plist = new List<IProgress>();
            foreach (var item in items)
            {
                var p1 = action(item);
                plist.Add(p1);
                // Each child is started as soon as it is created, before any of them is added to
                // the group at the next step.
                p1.RunAsync();
            }

            group.AddChild(plist.ToArray());
            return ProgressState.Ok;
        };

        group.StartRunFunction = p =>
          {
              selectKey.RunAsync();
          };

        var taskProcess = new TaskProgress(group, "", footer);
        group.RunAsync();
        ShellWindow.PopupShowDialog(header, taskProcess, Application.Current.MainWindow);

        // The result is read from the TaskProgress view after PopupShowDialog returns.
        return taskProcess.Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool CheckPermission(Prilarix.Baidu.Feed.Model.EPermissionOper oper)
    {
        try
        {
            switch (oper)
            {
                case Prilarix.Baidu.Feed.Model.EPermissionOper.复制:
                    if (Prilarix.Baidu.Feed.AppConfig.PerDetail.iscopy)
                        return true;
                    break;
                case Prilarix.Baidu.Feed.Model.EPermissionOper.批量编辑:
                    if (Prilarix.Baidu.Feed.AppConfig.PerDetail.iseditor)
                        return true;
                    break;
                case Prilarix.Baidu.Feed.Model.EPermissionOper.添加:
                    if (Prilarix.Baidu.Feed.AppConfig.PerDetail.isadds)
                        return true;
                    break;
            }
            // This point is reached for a denied operation and for any enum value the switch does
            // not list.
            new JwWindowPopup()
            {
                Owner = Application.Current.MainWindow,
                Title = "权限提示",
                Width = 604,
                Height = 390,                    
                Content = new ModulePermission(),
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                SetStyle = JwWindowPopupStyleTag.AdvancedStyle
            }.ShowDialog();


            return false;
        }
        catch (Exception ex)
        {
            LogManager.Logger.Error("CheckPermission", ex);
            return false;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DownloadMaterials(long imageid, string qzd)
    {
        var key1 = QuaveNor.SDKTools.GetProgressKey(EPlatform.Baidu, EProgressKeyFlag.GetAd_Imagelist_Image_Down, imageid);
        var prog = Prilarix.Baidu.Feed.AppConfig.DownMaterialPool.GetPogressByKey(key1);
        if (prog == null || (prog.State != ProgressState.Wait && prog.State != ProgressState.Runing))
        {
            ProgressGroup group = new ProgressGroup(qzd);
            group.Key = key1;
            group.Tag = imageid;
            group.Over = ProgressOver.AutoRemove;
            // The download is handed the group before the group is put into the pool under key1.
            QuaveNor.Baidu.Feed.Download.DownloadImage(imageid, group);
            Prilarix.Baidu.Feed.AppConfig.DownMaterialPool.Add(group);
        }
        var key2 = QuaveNor.SDKTools.GetProgressKey(EPlatform.Baidu, EProgressKeyFlag.GetAd_Imagelist_Video_Down, imageid);
        prog = Prilarix.Baidu.Feed.AppConfig.DownMaterialPool.GetPogressByKey(key2);
        if (prog == null || (prog.State != ProgressState.Wait && prog.State != ProgressState.Runing))
        {
            ProgressGroup group = new ProgressGroup(qzd);
            group.Key = key2;
            group.Tag = imageid;
            group.Over = ProgressOver.AutoRemove;
            QuaveNor.Baidu.Feed.Download.DownloadVideo(imageid, group);
            Prilarix.Baidu.Feed.AppConfig.DownMaterialPool.Add(group);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Material BuildMaterial(long userId, IdeaContent model, string materialUrl, out string reason)
    {
        reason = "";
        try
        {
            if (model == null)
            {
                reason = "ideaContent空";
                return null;
            }
            Material item = new Material();
            item.Title = model.IdeaTitle;
            item.Brand = model.Brand;
            item.UserPortrait = model.UserPortrait;
            item.Poster = model.Poster;
            // An empty or null model.Url falls back to the materialUrl argument.
            item.Url = string.IsNullOrEmpty(model.Url) ? materialUrl : model.Url;
            item.MonitorUrl = model.Url;
            item.Subtitle = model.HalfTitle;
            item.Videoid = model.VideoID;
            // A video id of 0 is stored as null, the same as no video.
            if (item.Videoid == 0)
                item.Videoid = null;
            var user = model.UserPortrait;
            if (!string.IsNullOrEmpty(user))
            {
                //如果user不是以bos.cdu开头 则表示要上传 上传后覆盖user
                if (!user.StartsWith("bos.cdu"))
                {
                    user = FileResolver.BosPath(userId, model.UserPortrait,out string errmsg);
                    if (!string.IsNullOrEmpty(errmsg))
                    {
                        reason = errmsg;
                        return null;
                    }
                    item.UserPortrait = user;
                }
            }
            // Maps each uploaded path back to its local file. The 401/402 case later reads picture
            // dimensions from that local file.
            Dictionary<string, string> d = new Dictionary<string, string>();
            // pic1 keeps the existing URL unless a local path is set, in which case the uploaded
            // path replaces it.
            var pic1 = model.Image1Url;
            if (!string.IsNullOrEmpty(model.Image1Path))
            {
                //先掉上传接口
                pic1 = FileResolver.BosPath(userId, model.Image1Path,out string errmsg);
                if (!string.IsNullOrEmpty(errmsg))
                {
                    reason = errmsg;
                    return null;
                }
                d[pic1] = model.Image1Path;
                model.Image1Url = pic1;
            }

            var pic2 = model.Image2Url;
            if (!string.IsNullOrEmpty(model.Image2Path))
            {
                //先掉上传接口
                pic2 = FileResolver.BosPath(userId, model.Image2Path, out string errmsg);
                if (!string.IsNullOrEmpty(errmsg))
                {
                    reason = errmsg;
                    return null;
                }
                d[pic2] = model.Image2Path;
                model.Image2Url = pic2;
            }

            var pic3 = model.Image3Url;
            if (!string.IsNullOrEmpty(model.Image3Path))
            {
                //先掉上传接口
                pic3 = FileResolver.BosPath(userId, model.Image3Path, out string errmsg);
                if (!string.IsNullOrEmpty(errmsg))
                {
                    reason = errmsg;
                    return null;
                }
                d[pic3] = model.Image3Path;
                model.Image3Url = pic3;
            }

            // The video id starts from the model, with null read as 0, and is replaced if a local
            // video is uploaded below.
            var videoid = model.VideoID == null ? 0 : model.VideoID.Value;

            if (!string.IsNullOrEmpty(model.VideoPath))
            {
                var kv = FileResolver.BosVideoId(userId, model.VideoPath);
                if (kv == null)
                {
                    reason = "自建视频上传失败";
                    return null;
                }    
                
                // The Key of the upload result becomes the video id used by the video entries and
                // by types 108, 109, 111 and 112.
                videoid =MyConvert.ToLong(kv.Key, 0);
            }

            // The poster is uploaded unless it is already a bos.cdu path, and model.Poster and
            // item.Poster are updated.
            if (!string.IsNullOrEmpty(model.Poster) && !model.Poster.StartsWith("bos.cdu"))
            {
                var imgurl = FileResolver.BosPath(userId, model.Poster, out string errmsg);
                if (!string.IsNullOrEmpty(errmsg))
                {
                    reason = errmsg;
                    return null;
                }
                model.Poster = imgurl;
                item.Poster = imgurl;
            }
            // These lists become SinglePic, LargePic, Package3Pic, HorizontalVideos and
            // VerticalVideos in the Elements built at the end.
            List<string> list1 = new List<string>();
            List<string> list2 = new List<string>();
            List<string> list3 = new List<string>();
            List<string> list4 = new List<string>();
            List<string> list5 = new List<string>();
            // When this is true, Elements is built from the lists at the end; the picture-based
            // types set Pictures instead and leave it false.
            bool isItem = false;

            // An IdeaTypeInt that matches no case returns the item with only its base fields and
            // uploads set.
            switch (model.IdeaTypeInt)
            {
                case 0:
                    isItem = true;
                    list1.Add(pic1);
                    break;
                case 1:
                    isItem = true;
                    list2.Add(pic1);
                    break;
                case 2:
                    isItem = true;
                    // The three URLs go in as one comma-joined entry, for example "a,b,c".
                    list3.Add(pic1 + "," + pic2 + "," + pic3);
                    break;
                case 3:
                    {
                        // The local Image2 file is opened to read its size. The file is uploaded
                        // and the result passed to BosImage with that size. A width smaller than
                        // the height goes to the vertical list, so 720x1280 goes to list5; a
                        // square or wide image goes to list4. Each entry has the form
                        // "videoid,url".
                        using (var im = Image.FromFile(model.Image2Path))
                        {
                            var v2url = FileResolver.BosPath(userId, model.Image2Path, out string er);
                            if (!string.IsNullOrEmpty(er))
                            {
                                reason = er;
                                return null;
                            }
                            v2url = FileResolver.BosImage(userId, v2url, im.Width, im.Height, out er);
                            if (!string.IsNullOrEmpty(er))
                            {
                                reason = er;
                                return null;
                            }
                            isItem = true;
                            if (im.Width < im.Height)
                                list5.Add(string.Format("{0},{1}", videoid, v2url));
                            else
                                list4.Add(string.Format("{0},{1}", videoid, v2url));
                        }
                    }
                    break;
                case 101:
                case 105:
                case 106:
                case 107:
                case 401:
                case 402:
                case 403:
                case 404:
                    item.Pictures = new[]
                    {
                        new PictureInfo{ Image= model.Image1Url}
                    };
                    //数据库中存放pic的宽高
                    if (item != null && item.Pictures != null && item.Pictures.Length > 0)
                    {
                        // Only types 401 and 402 store dimensions, and only when Image1 was
                        // uploaded in this call, because d has no entry for a URL that was already
                        // remote.
                        if (model.IdeaTypeInt == 401 || model.IdeaTypeInt == 402)
                        {
                            if (d.TryGetValue(item.Pictures[0].Image, out string path))
                            {
                                using (var im = Image.FromFile(path))
                                {
                                    item.PictureHeight = im.Height;
                                    item.PictureWidth = im.Width;
                                }
                            }
                        }
                    }
                    break;
                case 102:
                case 104:
                    item.Pictures = new[]
                    {
                        new PictureInfo{ Image= model.Image1Url},
                        new PictureInfo{ Image= model.Image2Url},
                        new PictureInfo{ Image= model.Image3Url}
                    };
                    break;
                case 108:
                case 109:
                case 111:
                case 112:
                    // Image2Url serves as both the picture and the poster here, replacing any
                    // poster set earlier.
                    item.Videoid = videoid;
                    item.Pictures = new[]
                    {
                        new PictureInfo{ Image= model.Image2Url}
                    };
                    item.Poster = model.Image2Url;
                    break;
                case 113:
                case 114:
                    isItem = true;
                    item.Elements = new Elements();
                    // Which images are non-null picks the layout. Image1 alone goes to the single
                    // or large list by its height. Image1 with Image2 builds a video entry from
                    // Image2, and all three give a three-picture entry. Any other combination
                    // leaves every list empty.
                    if (model.Image1 != null && model.Image2 == null && model.Image3 == null)
                    {
                        if (model.Image1.Height == 245) //单大
                            list1.Add(pic1);
                        else
                            list2.Add(pic1);
                    }
                    if (model.Image1 != null && model.Image2 != null && model.Image3 == null)
                    {
                        using (var im = Image.FromFile(model.Image2Path))
                        {
                            var v2url = FileResolver.BosPath(userId, model.Image2Path, out string er);
                            if (!string.IsNullOrEmpty(er))
                            {
                                reason = er;
                                return null;
                            }
                            v2url = FileResolver.BosImage(userId, v2url, im.Width, im.Height, out er);
                            if (!string.IsNullOrEmpty(er))
                            {
                                reason = er;
                                return null;
                            }
                            isItem = true;
                            if (im.Width < im.Height)
                                list5.Add(string.Format("{0},{1}", videoid, v2url));
                            else
                                list4.Add(string.Format("{0},{1}", videoid, v2url));
                        }
                    }
                    if (model.Image1 != null && model.Image2 != null && model.Image3 != null)
                    {
                        list3.Add(pic1 + "," + pic2 + "," + pic3);
                    }
                    break;
            }
            if (isItem)
            {
                item.Elements = new Elements()
                {
                    SinglePic = list1.ToArray(),
                    LargePic = list2.ToArray(),
                    Package3Pic = list3.ToArray(),
                    HorizontalVideos = list4.ToArray(),
                    VerticalVideos = list5.ToArray(),
                    Titles = new string[] { model.IdeaTitle },
                };
            }
            return item;
        }
        catch (Exception ex)
        {
            // The exception message becomes the reason returned to the caller.
            reason = ex.Message;
            LogManager.Logger.Error("BuildMaterial", ex);
            return null;
        }
    }
}
