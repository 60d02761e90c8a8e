/*
 * Converts feed creative ("idea") data between stored rows, grid items and CSV files, along with
 * the display text used in those files. GetApiSelections fills an MImport model from a database
 * row, rebuilding titles, image and video cells from the stored JSON. ExportArticle writes
 * selected grid items to a CSV file the user picks, adding plan and unit names from the current
 * account. ImportArticle reads a CSV header and its rows and maps the Chinese column titles onto
 * MImport fields. The export and import work runs inside CallHelper.CallMethodAsync, and the
 * smaller helpers turn codes into text or text into codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Linq.Expressions;
using System.Windows;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;

using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;
using Microsoft.Win32;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls;



namespace Prilarix.Baidu.Feed.Client.Common
{ 
    public partial class ExportHelper
    {
        /// <summary>
        /// Fills an MImport from one creative row, with one path for idea type 1 and another for
        /// every other type. Type 1 takes titles, pictures and videos from the Elements JSON. Other
        /// types use the plain Title, Pictures, Videoid and Material columns. After that, brand,
        /// links, deeplinks and pause state are copied for both kinds. aItem.Subject is read near
        /// the end, so it must already be set on aItem before this call.
        /// </summary>
        private static void GetApiSelections(long aAccId, DataReaderItem aItemInfo, Controls.MImport aItem)
        {
               aItem.IdeaName = (string)aItemInfo[IdeaList.Name];

                    //创意类型、创意形式、标题、副标题、品牌名、用户头像、链接
                    int ideatype = (int)aItemInfo[Idea.IdeaType];
                    // Only the code 1 maps to the programmatic label; every other type code,
                    // including 0, is shown as custom.
                    aItem.IdeaType = (ideatype == 1 ? EIdeatype.Programming.GetAttachBinderData() : EIdeatype.Custom.GetAttachBinderData());
                    int materialstyle = (int)aItemInfo[Idea.MaterialStyle];

                    // The numeric style is stored as description text, and the raw number stays in
                    // materialstyle because the custom branch below still switches on it.
                    aItem.Materialstyle = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Materialstyle, materialstyle);

                    aItem.SubTitle = (string)aItemInfo[Idea.Subtitle];
                    if (ideatype == 1)
                    {
                        // If the Elements JSON yields null, this whole block is skipped and Title,
                        // the image columns and Video keep whatever values aItem already had.
                        var elements = MyJson.Deserialize<Elements>((string)aItemInfo[Idea.Elements]);
                        if (elements != null)
                        {
                            // Several programmatic titles become one cell, with "|" between them.
                            aItem.Title = string.Join("|", elements.Titles);
                            //图片要素
                            if (elements.SinglePic != null && elements.SinglePic.Length > 0)
                            {
                                // Each stored image reference is replaced by the identifier
                                // MyODF.GetImgIdentifyEx returns for this account, and images of
                                // one kind are joined with ";".
                                aItem.Image1 = string.Join(";", elements.SinglePic.Select(q => { return MyODF.GetImgIdentifyEx(aAccId, q, false); }).ToArray());
                            }
                            if (elements.LargePic != null && elements.LargePic.Length > 0)
                            {
                                aItem.Image2 = string.Join(";", elements.LargePic.Select(q => { return MyODF.GetImgIdentifyEx(aAccId, q, false); }).ToArray());
                            }
                            if (elements.Package3Pic != null && elements.Package3Pic.Length > 0)
                            {
                                // Each Package3Pic entry holds one group of image references
                                // separated by spaces. For example, entries "a b c" and "d e f"
                                // become "A|B|C;D|E|F" after resolution: "|" goes inside a group,
                                // ";" goes between groups, and the last ";" is trimmed.
                                var sb = new StringBuilder();
                                foreach (string q in elements.Package3Pic)
                                {
                                    string[] q2 = q.Split(' ');
                                    sb.Append(string.Join("|", q2.Select(q3 => { return MyODF.GetImgIdentifyEx(aAccId, q3, false); }).ToArray()));
                                    sb.Append(";");
                                }

                                aItem.Image3 = sb.ToString().TrimEnd(';');
                            }
                            //视频要素
                            if ((elements.HorizontalVideos != null && elements.HorizontalVideos.Length > 0) ||
                                (elements.VerticalVideos != null && elements.VerticalVideos.Length > 0))
                            {
                                // Horizontal videos are appended before vertical ones, and each
                                // call passes its orientation tag to AppendBaiduVideoURL; TrimEnd
                                // then removes any trailing ";" from the combined text.
                                var sb = new StringBuilder();
                                if (elements.HorizontalVideos != null && elements.HorizontalVideos.Length > 0)
                                {
                                    foreach (string q in elements.HorizontalVideos)
                                    {
                                        AppendBaiduVideoURL(aAccId, sb, "horizontal", q);
                                    }
                                }
                                if (elements.VerticalVideos != null && elements.VerticalVideos.Length > 0)
                                {
                                    foreach (string q in elements.VerticalVideos)
                                    {
                                        AppendBaiduVideoURL(aAccId, sb, "vertical", q);
                                    }
                                }

                                aItem.Video = sb.ToString().TrimEnd(';');
                            }
                        }
                    }
                    else
                    {
                        aItem.Title = (string)aItemInfo[IdeaList.Title];
                        var pictures = MyJson.Deserialize<List<PictureInfo>>((string)aItemInfo[Idea.Pictures]);
                        //图片要素
                        string image = null;
                        // Only one-picture and three-or-more-picture creatives are placed; with
                        // exactly two pictures neither branch runs and no image column is set.
                        if (pictures != null && pictures.Count > 0)
                        {
                            if (pictures.Count == 1)
                            {
                                image = GetImgIdentifyEx(aAccId, pictures[0].Image);
                                // The single image goes to a column chosen by style code: 101 or
                                // 105 to Image1, 106 or 107 to Image2, 401 or 403 to Kaiping, and
                                // 402 or 404 to Banner. With any other code it stays only in the
                                // local image, which still feeds the video string below.
                                switch (materialstyle)
                                {
                                    case 101:
                                    case 105:
                                        aItem.Image1 = image;
                                        break;
                                    case 106:
                                    case 107:
                                        aItem.Image2 = image;
                                        break;
                                    case 401:
                                    case 403:
                                        aItem.Kaiping = image;
                                        break;
                                    case 402:
                                    case 404:
                                        aItem.Banner = image;
                                        break;
                                }

                            }

                            // With three or more pictures, all of them are joined with "|" into
                            // Image3; this uses the two-argument GetImgIdentifyEx overload, unlike
                            // the programmatic branch.
                            if (pictures.Count > 2)
                            {
                                aItem.Image3 = string.Join("|", pictures.Select(q => { return MyODF.GetImgIdentifyEx(aAccId, q.Image); }).ToArray());
                            }

                        }

                        //视频要素
                        var videoId = (long?)aItemInfo[Idea.Videoid];
                        // Material is parsed here so it can serve as the source of the cover and
                        // as the fallback video address.
                        var material = MyJson.Deserialize<Material>((string)aItemInfo[Idea.Material]);
                        //视频
                        if (videoId != null && videoId != 0)
                        {
                            string coverAddr = "";

                            // When Material gives nothing, the idea is loaded again through
                            // BIdea.Select with the row's account id and idea id to read its
                            // horizontal cover. A null result, or a null Material on that row,
                            // leaves coverAddr empty or null.
                            if (material == null)
                            {
                                var accId = (int)aItemInfo[Account.AccountId];
                                var ideaid = (long)aItemInfo[Idea.IdeaId];

                                var vidIdea = BIdea.Select(9, accId, ideaid);
                                if (vidIdea != null)
                                {
                                    coverAddr = MyJson.Deserialize<Material>((String)vidIdea.Value[Idea.Material])?.HorizontalCover;
                                }

                            }

                            if (material != null)
                            {
                                coverAddr = material.HorizontalCover;
                            }

                            // Only an exactly empty address falls back to material.VideoUrl; a
                            // null returned here is kept as it is.
                            string videoaddr = XiaoluVideoManager.Method.GetVideoAddr(aAccId, videoId.Value);
                            if (videoaddr == string.Empty)
                            {
                                videoaddr = material?.VideoUrl;
                            }

                            // Video packs three parts in a fixed order: address, single image,
                            // cover. For example, address V, picture P and cover C give "V;P;C".
                            // Without a single picture the middle part is empty, giving "V;;C".
                            aItem.Video = videoaddr + ";" + image + ";" + coverAddr;
                        }

                    }

                    aItem.Brand = (string)aItemInfo[Idea.Brand];
                    aItem.UserPortrait = GetImgIdentifyEx(aAccId, (string)aItemInfo[Idea.UserPortrait]);
                    aItem.Url = (string)aItemInfo[Idea.Url];
                    aItem.DownloadUrl = (string)aItemInfo[Idea.DownloadUrl];
                    aItem.NaUrl = (string)aItemInfo[Idea.NaUrl];
                    // The monitor URL is copied unless the item's Subject equals the binder data
                    // of the e-commerce store subject.
                    if (aItem.Subject != ESubject.Ecommercestore.GetAttachBinderData())
                    {
                        aItem.MonitorUrl = (string)aItemInfo[Idea.MonitorUrl];
                    }
                    aItem.ExposureUrl = (string)aItemInfo[Idea.ExposureUrl];
                    // Material is parsed again here, outside the type branch, so programmatic
                    // creatives also get their deeplink values.
                    var material2 = MyJson.Deserialize<Material>((string)aItemInfo[Idea.Material]);
                    aItem.ULink = material2?.UlkUrl;
                    aItem.ULinkScheme = material2?.UlkScheme;
                    // A missing pause value counts as 0, and only 1 reads as "是"; every other
                    // value reads as "否".
                    var idea_pause = (int?)aItemInfo[Idea.Pause];
                    aItem.IdeaPause = (idea_pause ?? 0) == 1 ? 
                    "是" : "否";
        }

        /// <summary>
        /// Writes the selected creative grid items to a CSV file chosen with a save dialog. A null
        /// or empty selection only shows a message and returns. The file is written inside an async
        /// progress call; any exception reaching the catch block here is logged, and the user sees
        /// no message.
        /// </summary>
        public static void ExportArticle(List<MArticleGridItem> selDatas)
        {
            try
            {
                if (selDatas == null || selDatas.Count == 0)
                {
                    JwMessageBox.Show("您可能没有选择数据。");
                    return;
                }

                // The dialog opens in the last export folder with a numbered default name from
                // FullfileNameAttachNum. After the user confirms, the chosen folder is stored back
                // so the next export opens there.
                string exportpath = DataManager.Methods.GetExportPathEvent();
                string fileName = string.Empty;
                Microsoft.Win32.SaveFileDialog dlg = new SaveFileDialog();
                dlg.InitialDirectory = exportpath;
                dlg.FileName = FileHelper.FullfileNameAttachNum(exportpath, "创意导出", ".csv");//文件名
                dlg.DefaultExt = ".csv";
                dlg.Filter = "csv文件(*.csv)|*.csv";
                dlg.RestoreDirectory = true;

                // Cancelling returns before any file is created.
                if (dlg.ShowDialog() == false)
                {
                    return;
                }

                FileInfo f = new FileInfo(dlg.FileName);
                DataManager.Methods.SetExportPathEvent(f.DirectoryName);

                fileName = dlg.FileName;

                // The title and the close-button caption are passed to CallMethodAsync; its lambda
                // gets a prog callback for progress reports.
                V4SDK.Helper.CallHelper.CallMethodAsync(
                "创意导出", "关闭",
                 prog =>

                 {


                     // There are 25 headers, and the texts array below follows them index by
                     // index; adding or moving a column means changing both in the same order.
                     var headers = new string[] { "创意ID", "推广计划ID", "推广单元ID", "账户名称",  "创意名称", "创意类型", "创意形式", "标题",
                                 "副标题", "品牌", "大图片地址", "小图片地址","三图图片地址","开屏图片地址","banner图片地址", "视频地址",
                                 "用户头像URL", "物料链接地址", "下载链接", "原生落地页链接","deeplink地址","deeplink旧地址","创意暂停状态","监控曝光链接", "优化师推荐语"};
                     using (var f1 = MyODF.CreateCsvFile(fileName, headers))
                     {
                         // The plan lookup runs whenever the selection yields any group id. It
                         // loads plan rows for the current account with only the id and name
                         // columns, and keeps a plan only when some selected row has that PlanId.
                         var groupids = selDatas?.Select(q =>q.GroupId).Distinct().ToArray();
                         var plans = new Dictionary<long, DataReaderItem>();
                         if (groupids?.Length>0)
                         {
                             var columns = new SqlColumn[]
                             {
                                     new SqlColumn(PlanList.PlanId,"PlanId"),
                                     new SqlColumn(PlanList.Name,"PlanName")

                             };
                             var items = BPlanList.List(DataManager.CurrentAccount.AccountId, 0, 10000, out int totalCount, columns:columns);

                             foreach(var item in items)
                             {
                                 var groupid = (long)item["PlanId"];
                                 if (!plans.ContainsKey(groupid)&& selDatas.Any(q => q.PlanId == groupid))
                                 {
                                     plans[groupid] = item;
                                 }
                             }
                         }

                         // The unit lookup keeps every returned group keyed by GroupId; when an id
                         // repeats, the first row wins.
                         var planids = selDatas?.Select(q => q.PlanId).Distinct().ToArray();
                         var groups = new Dictionary<long, DataReaderItem>();
                         if (planids?.Length>0)
                         {
                             var columns = new SqlColumn[]
                             {
                                     new SqlColumn(GroupList.GroupId,"GroupId"),
                                     new SqlColumn(GroupList.Name,"UnitName")

                             };
                             var items = BGroupList.List(DataManager.CurrentAccount.AccountId, 0, 10000, out int totalCount, columns:columns);

                             foreach (var item in items)
                             {
                                 long groupid = (long)item["GroupId"];
                                 if (!groups.ContainsKey(groupid))
                                 {
                                     groups[groupid] = item;
                                 }
                             }
                         }

                         var account = DataManager.CurrentAccount;
                         foreach (var item in selDatas)
                         {
                             // Each row reports only the selection size, not a running position.
                             prog(new ProgressInfo() { total = selDatas.Count });
                             // Column 5 is always filled with the programmatic type label; it does
                             // not use a value from the item. The long URL fields are passed
                             // through Shorten when they are not null.
                             string[] texts = new string[] {item.IdeaId.ToString(), item.PlanId.ToString(),item.GroupId.ToString(),
                                 account.AccountName, item.IdeaName, EIdeatype.Programming.GetAttachBinderData(), item.Materialstyle, item.Title,
                                    item.SubTitle,item.Brand, item.Image1,item.Image2,item.Image3,item.Kaiping,item.Banner,item.Video,
                                    item.UserPortrait?.Shorten(), item.Url?.Shorten(), item.DownloadUrl?.Shorten(), item.NaUrl?.Shorten(),
                                    item.ULink?.Shorten(),item.ULinkScheme?.Shorten(),item.IdeaPause,item.MonitorUrl?.Shorten(),item.Remark };

                             string PlanName = string.Empty;
                             if (plans.TryGetValue(item.PlanId, out var pitem2))
                             {
                                 PlanName = (string)pitem2["PlanName"];
                             }

                             string UnitName = string.Empty;
                             if (groups.TryGetValue(item.GroupId, out var gitem3))
                             {
                                 UnitName=(string)gitem3["UnitName"];
                             }
                   
                             // Null or empty cells are skipped, so those cells are never set.
                             for (int i = 0; i < texts.Length; i++)
                             {
                                 if (string.IsNullOrEmpty(texts[i]))
                                 {
                                     continue;
                                 }

                                 // Rows are placed by each item's seq plus one, so the row order
                                 // in the file follows seq rather than list order.
                                 f1.SetText(item.seq + 1, i, texts[i]);
                             }

                             // PlanName starts as an empty string, so this check passes unless a
                             // stored plan name is null. Columns 1 and 2 are then overwritten with
                             // the plan and unit names, which are empty when the lookup missed,
                             // replacing the ids written above.
                             if (PlanName != null)
                             {
                                 f1.SetText(item.seq + 1, 1, PlanName);
                                 f1.SetText(item.seq + 1, 2, UnitName);
                             }
                         }
                     }

                 });

            }
            catch (Exception ex)
            {
                MyLog.Log4Error.Error("创意导出", ex);
            }

        }

        /// <summary>
        /// Reads a creative CSV file. It gets the header first, then inside an async progress call
        /// builds an MImport for each row from the columns it recognises. It returns false when the
        /// header is empty or an exception reaches the catch block, and true otherwise.
        /// </summary>
        public static bool ImportArticle(string aFilePath)
        {
            

            try
            {
                //执行导入
                
                //读取额外信息和表头信息
                
                var header = CsvManager.GetHeader(aFilePath, ',');

                // A file without a header is logged, reported to the user and rejected before any
                // other work.
                if (header == null||header.Count==0)
                {
                    MyLog.Log4Error.Error("获取不到导入文件的表头");
                    JwMessageBox.Show("导入文件没有表头", "导入失败", JwMessageBoxButton.OK, JwMessageBoxImage.Information);
                    return false;
                }

                var cache = new Dictionary<string, List<string>>();
                foreach (var item in CsvManager.Read(aFilePath, ',', 0, true))
                {
                    foreach (var field in header)
                    {
                        var value = (string)item[field];
                        if (string.IsNullOrEmpty(value))
                        {
                            continue;
                        }

                        if (!cache.TryGetValue(value, out var mark))
                        {
                            cache[value] = mark = new List<string>();
                            
                        }

                        mark.Add(field);
                        
                    }
                }

                // The error file lives in a temp folder under the application base directory,
                // which is created if missing. Its name carries a timestamp down to the second, so
                // two imports started in the same second get the same path.
                string errPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp");
                if (!Directory.Exists(errPath))
                {
                    Directory.CreateDirectory(errPath);
                }

                errPath = Path.Combine(errPath, "导入错误" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
               

                V4SDK.Helper.CallHelper.CallMethodAsync("导入创意", "关闭",
                    prog =>
                    {
                        
                        // The writer is opened before the row loop and disposed after it, covering
                        // the whole pass over the file.
                        using (var f = MyCsv.CreateWriter(errPath))
                        {
                            int rate = 30;
                            int index = -1;
                            foreach (var item in CsvManager.Read(aFilePath, ',', 0, true))
                            {
                                index++;
                                // Progress is reported once every 30 rows: rows 0, 30 and 60
                                // report totals 0, 1 and 2.
                                int mark1 = index%rate;
                                if (mark1 == 0)
                                {
                                    prog(new ProgressInfo { total = index / rate });
                                }
                                
                                // A new MImport is built for each row, and fields are matched by
                                // header title, so column order does not matter; titles that match
                                // no case are ignored.
                                var idea = new MImport();
                                foreach (var field in header)
                                {
                                    switch (field)
                                    {
                                        case "创意ID":
                                            // The ids go through MyConvert, so a text cell gives its
                                            // number and a cell that is not a number gives 0.
                                            idea.IdeaId = MyConvert.ToLong(item[field]);
                                            break;
                                        case "推广计划ID":           
                                            idea.PlanId = MyConvert.ToLong(item[field]);
                                            break;
                                        case "推广单元ID":           
                                            idea.GroupId = MyConvert.ToLong(item[field]);
                                            break;
                                        case "账户名称":
                                            idea.AccountName = (string)item[field];
                                            break;
                                        case "账户ID":
                                            idea.AccountId = MyConvert.ToInt(item[field]);
                                            break;
                                        // The nickname and user-ID columns both write UserId, so
                                        // when both are present the one later in the header wins.
                                        case "用户昵称":
                                            idea.UserId = (string)item[field];
                                            break;
                                        case "用户ID":
                                            idea.UserId = (string)item[field];
                                            break;
                                        case "创意名称":
                                            idea.IdeaName = (string)item[field];
                                            break;
                                        case "创意类型":
                                            idea.IdeaType = (string)item[field];
                                            break;
                                        case "创意形式":
                                            idea.Materialstyle = (string)item[field];
                                            break;
                                        case "第三方监测":
                                            idea.Thirdmonitor = (string)item[field];
                                            break;
                                        case "标题":
                                            idea.Title = (string)item[field];
                                            break;
                                        case "副标题":
                                            idea.SubTitle = (string)item[field];
                                            break;
                                        case "品牌":
                                            idea.Brand = (string)item[field];
                                            break;
                                        case "大图片地址":
                                            idea.Image1 = (string)item[field];
                                            break;
                                        case "小图片地址":
                                            idea.Image2 = (string)item[field];
                                            break;
                                        case "三图图片地址":
                                            idea.Image3 = (string)item[field];
                                            break;
                                        case "开屏图片地址":
                                            idea.Kaiping = (string)item[field];
                                            break;
                                        case "banner图片地址":
                                            idea.Banner = (string)item[field];
                                            break;
                                        case "视频地址":
                                            idea.Video = (string)item[field];
                                            break;
                                        case "用户头像URL":
                                            idea.UserPortrait = (string)item[field];
                                            break;
                                        case "物料链接地址":
                                            idea.Url = (string)item[field];
                                            break;
                                        case "下载链接":
                                            idea.DownloadUrl = (string)item[field];
                                            break;
                                        case "原生落地页链接":
                                            idea.NaUrl = (string)item[field];
                                            break;
                                        case "deeplink地址":
                                            idea.ULink = (string)item[field];
                                            break;
                                        case "deeplink旧地址":
                                            idea.ULinkScheme = (string)item[field];
                                            break;
                                        case "创意暂停状态":
                                            idea.IdeaPause = (string)item[field];
                                            break;
                                        case "监控曝光链接":
                                            idea.MonitorUrl = (string)item[field];
                                            break;
                                    }
                                }

                            }

                        }
                    });

            }
            catch (Exception ex)
            {
                // The message box shows the raw exception message to the user, and the method
                // returns false.
                MyLog.Log4Error.Error("导入文章", ex);
                Prilarix.Control.JwMessageBox.Show(ex.Message, "导入失败", Prilarix.Control.JwMessageBoxButton.OK, Prilarix.Control.JwMessageBoxImage.Information);
                return false;
            }

            return true;
        }



        /// <summary>
        /// Turns product-type text into its code: windows gives 1, android gives 0, ios gives 2,
        /// and any other text, including null, gives null.
        /// </summary>
        private static int? GetProductType(string aProductType)
        {
            switch (aProductType)
            {
                case "windows客户端":
                    return 1;
                case "安卓客户端":
                    return 0;
                case "ios客户端":
                    return 2;
            }

            return null;
        }

        /// <summary>
        /// Inverse of GetProductType, so for example 0 gives "安卓客户端" and that text gives 0 back;
        /// any other code returns null.
        /// </summary>
        internal static string GetProductTypeName(int a)
        {
            switch (a)
            {
                case 1:
                    return "windows客户端";
                case 0:
                    return "安卓客户端";
                case 2:
                    return "ios客户端";
            }

            return null;
        }

        /// <summary>
        /// Splits a "start-end" range on "-" and parses both halves. Null, empty or "不限" leave both
        /// outputs null. A value that does not split into exactly two pieces, including dates that
        /// contain hyphens themselves, also leaves both null.
        /// </summary>
        private static void GetDate(string startDate, out DateTime? sdate, out DateTime? edate)
        {
            sdate = null;
            edate = null;
            if (!string.IsNullOrEmpty(startDate) && "不限" != startDate)
            {
                string[] bs = startDate.Split('-');
                if (bs != null && bs.Length == 2)
                {
                    sdate = bs[0].ToNullableDateTime();
                    edate = bs[1].ToNullableDateTime();
                }
            }
        }

        /// <summary>
        /// Describes a weekly schedule with one entry per weekday, where Hour[i] is 1 when hour i
        /// is on. It returns "不限" when seven days are fully on and "无可用" when seven days are fully
        /// off. Otherwise each day's on-runs are listed, for example hours 8, 9, 10 and 14 on Week
        /// 1 give "周一:8-10;14", and days are joined with "|". An empty list returns an empty
        /// string.
        /// </summary>
        private static string GetScheduleDesc(List<PlanSchedule> a)
        {
            int alllHour = 0;
            int allNoHour = 0;
            foreach (var item in a)
            {
                // A day with no 1 is counted as fully off and a day with no 0 as fully on; mixed
                // days count toward neither total.
                if (!item.Hour.Any(q => q == 1))
                {
                    allNoHour += 1;
                    continue;
                }

                if (!item.Hour.Any(q => q == 0))
                {
                    alllHour += 1;
                    continue;
                }

            }

            if (alllHour == 7)
            {
                return "不限";
            }

            if (allNoHour == 7)
            {
                return "无可用";
            }
            StringBuilder bsb = new StringBuilder();
            foreach (var item in a)
            {
                StringBuilder temp = new StringBuilder();
                int start = -1;
                int end = -1;
                // The loop reads indexes 0 to 23, so each Hour list needs at least 24 entries.
                for (int i = 0; i < 24; i++)
                {
                    if (item.Hour[i] == 1)
                    {
                        if (start == -1)
                        {
                            start = i;
                        }
                        end = i;
                    }
                    else if (item.Hour[i] == 0 && start > -1)
                    {
                        if (start == end)
                        {
                            temp.Append(start.ToString() + ";");
                        }
                        else
                        {
                            temp.Append(start.ToString() + "-" + end.ToString() + ";");
                        }

                        start = -1;
                        end = -1;
                    }
                }

                // A run still open after hour 23 is closed here; without this, a run reaching
                // midnight would be lost.
                if (start > -1 && end > -1)
                {
                    if (start == end)
                    {
                        temp.Append(start.ToString() + ";");
                    }
                    else
                    {
                        temp.Append(start.ToString() + "-" + end.ToString() + ";");
                    }
                }

                // A day with no on-hours adds nothing, not even its label or a separator.
                if (temp.Length > 0)
                {
                    if (bsb.Length > 0)
                    {
                        bsb.Append("|");
                    }

                    // Week values 1 to 7 map to Monday through Sunday labels; any other value gets
                    // no label, but its hours are still appended.
                    switch (item.Week)
                    {
                        case 1:
                            bsb.Append("周一:");
                            break;
                        case 2:
                            bsb.Append("周二:");
                            break;
                        case 3:
                            bsb.Append("周三:");
                            break;
                        case 4:
                            bsb.Append("周四:");
                            break;
                        case 5:
                            bsb.Append("周五:");
                            break;
                        case 6:
                            bsb.Append("周六:");
                            break;
                        case 7:
                            bsb.Append("周日:");
                            break;
                    }

                    bsb.Append(temp.ToString().TrimEnd(';'));
                }
            }

            return bsb.ToString();
        }

        /// <summary>
        /// Reads the smart-optimisation switch text: "关闭" gives false, "开启" gives true, and any
        /// other text gives null.
        /// </summary>
        internal static bool? GetSmartOpti(string smartOpti)
        {
            switch(smartOpti)
            {
                case "关闭":
                    return false;
                case "开启":
                    return true;
            }

            return null;
        }
}
}
