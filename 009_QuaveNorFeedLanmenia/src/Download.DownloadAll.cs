/*
 * Starts a multi-stage download job for one authorized account. It looks up the account and its
 * AuthVelsalix data, assigns a series of stage delegates to a CreateProgress object, and starts it
 * with the platform, the account id and three CSV paths for keywords, ideas and components. The
 * first three stages read those CSV files in batches, pass each batch to Idea.List, Keyword.List
 * or Component.List, hand the file over for deletion and then run the matching InsertSelect…Edit
 * steps. Every later stage fetches a reference list through a remote call and reports success
 * without doing anything when downInfo.IsSM is set. All stages share the auth and authHuichuan
 * captured from the method, and several read their input from the parent progress's Tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor.Interface;
using QuaveNor.Feed.Lanmenia.Model;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        /// <summary>
        /// On the two early exits this returns a ReturnEx&lt;long[]&gt; holding -1 with a message;
        /// otherwise it returns whatever parentTask.Start produces, so failures inside the stages
        /// reach the caller through the progress job rather than through ret.
        /// </summary>
        public static ReturnEx<long[]> DownloadAll(AccountDown downInfo)
        {
            // ret is used only for the early exits below; its -1 together with Message tells the
            // caller that no job was started.
            ReturnEx<long[]> ret = new ReturnEx<long[]>(-1);
            // parentTask receives every stage delegate assigned below and is started with the tag
            // array at the end of the method.
            CreateProgress parentTask = new CreateProgress();

            // The account is looked up by platform plus account id; a null result stops the method
            // before any stage is assigned.
            Auth auth = Auth.FindAccount(downInfo.Plat, downInfo.AccountId);
            if (auth == null)
            {
                // The message says that no account was found for this platform and account id and
                // asks the user to confirm that authorization succeeded.
                ret.Message = $"根据平台:{downInfo.Plat} 和 账户:{downInfo.AccountId} 未找到该账户信息。请确认是否授权成功";
                return ret;
            }
            // The stored custom data is read as AuthVelsalix; a null here means the account has no
            // usable authorization data, so the job is never started.
            AuthVelsalix authHuichuan = auth.DeserializeCustomData(typeof(AuthVelsalix)) as AuthVelsalix;
            if (authHuichuan == null)
            {
                ret.Message = $"根据平台:{downInfo.Plat} 和 账户:{downInfo.AccountId} 未找到该账户信息。请确认是否授权成功";
                return ret;
            }

            // Idea import stage: it requires a successful parent and reads the idea CSV path from
            // slot 3 of the parent's string[] Tag. A missing or empty path counts as success
            // because there is nothing to import.
            parentTask.OnTask = (task, parent) =>
            {
                // A null parent is treated the same as a parent that did not succeed.
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Fail;

                try
                {
                    // If Tag is not a string[], tag is null and indexing it throws; the catch
                    // below turns that into Fail.
                    string[] tag = parent.Tag as string[];
                    if (string.IsNullOrEmpty(tag[3]) || !File.Exists(tag[3]))
                        return ProgressState.Success;

                    // result holds the return code of the list and insert calls, where -1 means
                    // failure; len counts rows mapped since the last flush; count is the running
                    // total shown on the progress bar.
                    int result = -1;
                    int len = 0, count = 0;
                    List<IdeaInfo> ideas = new List<IdeaInfo>();
                    // Each CSV row arrives as a dictionary keyed by header text. Every column is
                    // checked with ContainsKey first, so a missing column gives null for strings
                    // and 0 or None for numbers and enums instead of throwing.
                    foreach (var item in CsvManager.Read(tag[3], (fileds) =>
                    {
                        var model = new IdeaInfo();
                        // The plan type text is evaluated into a ProductType, defaulting to None
                        // when the column is absent, and the result is stored as a byte.
                        model.ProductType = (byte)(fileds.ContainsKey("计划类型") ? EnumExtensions.Eval(fileds["计划类型"], ProductType.None) : ProductType.None);
                        model.AdgroupId = fileds.ContainsKey("单元Id") ? fileds["单元Id"].ToInt64() : 0;
                        // An idea name longer than 22 characters goes through SubLength(0, 22) and
                        // is written back into the row, so the Title assignment below picks up the
                        // processed value. For example, a 30-character name is processed, while a
                        // 22-character name is kept as it is.
                        if (fileds.ContainsKey("创意名称") && !string.IsNullOrEmpty(fileds["创意名称"]) && fileds["创意名称"].Length > 22)
                            fileds["创意名称"] = fileds["创意名称"].SubLength(0, 22);
                        model.Title = fileds.ContainsKey("创意名称") ? fileds["创意名称"] : null;
                        model.PcShowUrl = fileds.ContainsKey("PC域名") ? fileds["PC域名"] : null;
                        model.PcClickUrl = fileds.ContainsKey("PC落地页") ? fileds["PC落地页"] : null;
                        model.PcWapUrl = fileds.ContainsKey("PC移动端落地页") ? fileds["PC移动端落地页"] : null;
                        model.MobileWapUrl = fileds.ContainsKey("主URL") ? fileds["主URL"] : null;
                        model.MobileShowUrl = fileds.ContainsKey("移动端域名") ? fileds["移动端域名"] : null;
                        model.AdSpaceProduct = fileds.ContainsKey("广告形式") ? fileds["广告形式"].ToInt32() : 0;
                        // Width, height and the app, video, template, size and id columns check
                        // for null before converting. AdgroupId, AdSpaceProduct and NativeId
                        // convert whatever the column holds.
                        model.Width = fileds.ContainsKey("图片宽度") && fileds["图片宽度"] != null ? fileds["图片宽度"].ToInt32() : 0;
                        model.Height = fileds.ContainsKey("图片高度") && fileds["图片高度"] != null ? fileds["图片高度"].ToInt32() : 0;
                        model.ImgName = fileds.ContainsKey("文件名") ? fileds["文件名"] : null;
                        model.ImgUrl = fileds.ContainsKey("图片") ? fileds["图片"] : null;
                        model.DynamicTitle = fileds.ContainsKey("标题") ? fileds["标题"] : null;
                        model.Description1 = fileds.ContainsKey("描述1") ? fileds["描述1"] : null;
                        model.Description2 = fileds.ContainsKey("描述2") ? fileds["描述2"] : null;
                        model.TelePhone = fileds.ContainsKey("电话") ? fileds["电话"] : null;
                        model.ExtField = fileds.ContainsKey("扩展字段") ? fileds["扩展字段"] : null;
                        model.ExtTitle = fileds.ContainsKey("① 标题") ? fileds["① 标题"] : null;
                        model.ExtValue = fileds.ContainsKey("① 内容") ? fileds["① 内容"] : null;
                        model.IosAppId = fileds.ContainsKey("IOS资源ID") && fileds["IOS资源ID"] != null ? fileds["IOS资源ID"].ToInt64() : 0;
                        model.AndroidAppId = fileds.ContainsKey("安卓资源ID") && fileds["安卓资源ID"] != null ? fileds["安卓资源ID"].ToInt64() : 0;
                        model.RtaType = fileds.ContainsKey("RTA类型") && fileds["RTA类型"] != null ? (RtaType)fileds["RTA类型"].ToInt32() : RtaType.None;
                        model.VeryfieId = fileds.ContainsKey("视频ID") && fileds["视频ID"] != null ? fileds["视频ID"].ToInt64() : 0;
                        // MicroId is always set to 0 whatever the row contains.
                        model.MicroId = 0;
                        model.VeryfieUrl = fileds.ContainsKey("素材视频URL") ? fileds["素材视频URL"] : null;
                        model.NativeId = fileds.ContainsKey("原生Id") ? fileds["原生Id"].ToInt64() : 0;
                        model.NativeName = fileds.ContainsKey("原生名称") ? fileds["原生名称"] : null;
                        model.AppClickTrack = fileds.ContainsKey("应用点击访问地址") ? fileds["应用点击访问地址"] : null;
                        model.AppShowTrack = fileds.ContainsKey("应用展示访问地址") ? fileds["应用展示访问地址"] : null;
                        model.VideoPlayTrack = fileds.ContainsKey("视频播放开始监测地址") ? fileds["视频播放开始监测地址"] : null;
                        model.SubPictureTrack = fileds.ContainsKey("素材子图监测地址") ? fileds["素材子图监测地址"] : null;
                        model.TemplateId = fileds.ContainsKey("模版ID") && fileds["模版ID"] != null ? fileds["模版ID"].ToInt64() : 0;
                        model.SourceTypeName = fileds.ContainsKey("来源") ? fileds["来源"] : null;
                        model.DeeplinkUrl = fileds.ContainsKey("应用DeeplinkUrl") ? fileds["应用DeeplinkUrl"] : null;
                        model.SpecialDeeplinkUrl = fileds.ContainsKey("企业号应用DeeplinkUrl") ? fileds["企业号应用DeeplinkUrl"] : null;
                        model.Description3 = fileds.ContainsKey("描述3") ? fileds["描述3"] : null;
                        model.Description4 = fileds.ContainsKey("描述4") ? fileds["描述4"] : null;
                        model.IsSite = fileds.ContainsKey("营销场景") ? fileds["营销场景"] : null;
                        model.Dimen169Track = fileds.ContainsKey("16_9图片监控地址") ? fileds["16_9图片监控地址"] : null;
                        model.Dimen231Track = fileds.ContainsKey("23_1图片监控地址") ? fileds["23_1图片监控地址"] : null;
                        model.Dimen116Track = fileds.ContainsKey("1_1图片监控地址") ? fileds["1_1图片监控地址"] : null;
                        model.Dimen43Track = fileds.ContainsKey("4_3图片监控地址") ? fileds["4_3图片监控地址"] : null;
                        model.GMaterialDesc1 = fileds.ContainsKey("动态创意描述1") ? fileds["动态创意描述1"] : null;
                        model.GMaterialDesc2 = fileds.ContainsKey("动态创意描述2") ? fileds["动态创意描述2"] : null;
                        // The four picture URL columns use a full-width colon in their header
                        // names, so the keys must match that text exactly.
                        model.Dimen11 = fileds.ContainsKey("1：1图片URL") ? fileds["1：1图片URL"] : null;
                        model.Dimen43 = fileds.ContainsKey("4：3图片URL") ? fileds["4：3图片URL"] : null;
                        model.Dimen169 = fileds.ContainsKey("16：9图片URL") ? fileds["16：9图片URL"] : null;
                        model.Dimen231 = fileds.ContainsKey("2.35：1图片URL") ? fileds["2.35：1图片URL"] : null;
                        model.XadRecoBackFill = fileds.ContainsKey("优质化填充") ? fileds["优质化填充"] : null;
                        model.ImgSize = fileds.ContainsKey("图片文件大小") && fileds["图片文件大小"] != null ? fileds["图片文件大小"].ToInt64() : 0;
                        model.SrcId = fileds.ContainsKey("创意Id") && fileds["创意Id"] != null ? fileds["创意Id"].ToInt64() : 0;
                        // len is incremented only after the model is fully built, so it counts
                        // mapped rows for the batch threshold below.
                        len++;
                        return model;
                    }, ',', 0, true))
                    {
                        // A batch is flushed once len passes 1,500,000, which caps how many
                        // IdeaInfo objects are held in the list. When rows are mapped one at a
                        // time, a full batch holds 1,500,001 items.
                        ideas.Add(item);
                        if (len > 1500000)
                        {
                            // A return of -1 from Idea.List aborts the stage. Batches sent before
                            // this one are not undone here.
                            result = Idea.List(auth, ideas.ToArray());
                            if (result == -1)
                            {
                                task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取创意列表失败！" });
                                return ProgressState.Fail;
                            }
                            // count is added before the list is cleared, because Clear would reset
                            // ideas.Count to 0. len is reset so that the next batch starts
                            // counting from zero.
                            count += ideas.Count;

                            ideas.Clear();
                            len = 0;

                            task.SetValue(count);
                        }
                    }
                    // Whatever is left after the last full batch is sent here. For example,
                    // 3,200,000 rows leave 199,998 after two flushes of 1,500,001. A file that
                    // yields no rows leaves len at 0 and skips this block.
                    if (len > 0)
                    {
                        result = Idea.List(auth, ideas.ToArray());
                        if (result == -1)
                        {
                            task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取创意列表失败！" });
                            return ProgressState.Fail;
                        }

                        count += ideas.Count;
                        ideas.Clear();

                        task.SetValue(count);
                    }

                    // The CSV path is handed to FileManager.AsynDeleteFile only after every batch
                    // was accepted, and before the insert-select steps run.
                    FileManager.AsynDeleteFile(tag[3]);
                    // InsertSelectIdeaEdit runs first and InsertSelectProcedualIdeaEdit second;
                    // each takes auth and returns -1 on failure. The second step is not attempted
                    // if the first one fails.
                    result = InsertSelectIdeaEdit(auth);
                    if (result == -1)
                    {
                        task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取创意列表失败！" });
                        return ProgressState.Fail;
                    }
                    result = InsertSelectProcedualIdeaEdit(auth);
                    if (result == -1)
                    {
                        task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "保存预创建创意列表失败！" });
                        return ProgressState.Fail;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from parsing, sending or inserting is logged together with the
                    // exception and written to the task log with the fixed code -12, and the stage
                    // fails.
                    LogHelper.Log.Error("下载创意列表出错", ex);
                    task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取创意列表失败！" });
                    return ProgressState.Fail;
                }
                return ProgressState.Success;
            };
            // Keyword import stage: it has the same batch-and-flush shape as the idea stage, but
            // reads slot 2 of the Tag and sends its batches to Keyword.List.
            parentTask.OnTask = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Fail;

                try
                {
                    string[] tag = parent.Tag as string[];
                    if (string.IsNullOrEmpty(tag[2]) || !File.Exists(tag[2]))
                        return ProgressState.Success;

                    int result = -1;
                    int len = 0, count = 0;
                    List<KeywordInfo> keywords = new List<KeywordInfo>();
                    foreach (var item in CsvManager.Read(tag[2], (fileds) =>
                    {
                        var model = new KeywordInfo();
                        // Unlike ideas and components, the keyword plan type is kept as the raw
                        // column text and is not evaluated into ProductType.
                        model.ProductType = fileds.ContainsKey("计划类型") ? fileds["计划类型"] : null;
                        model.AdgroupId = fileds.ContainsKey("单元Id") ? fileds["单元Id"].ToInt64() : 0;
                        model.Pid = fileds.ContainsKey("推广计划ID") ? fileds["推广计划ID"].ToInt64() : 0;
                        model.CampaignName = fileds.ContainsKey("计划名称") ? fileds["计划名称"] : null;
                        model.AdgroupName = fileds.ContainsKey("单元名称") ? fileds["单元名称"] : null;
                        model.Keyword = fileds.ContainsKey("关键词") ? fileds["关键词"] : null;
                        // The three price columns go through ToDecimal(2); an absent column gives
                        // 0.
                        model.Price = fileds.ContainsKey("出价") ? fileds["出价"].ToDecimal(2) : 0;
                        model.MobilePrice = fileds.ContainsKey("关键词移动出价") ? fileds["关键词移动出价"].ToDecimal(2) : 0;
                        model.MobileBetoPrice = fileds.ContainsKey("移动出价比例") ? fileds["移动出价比例"].ToDecimal(2) : 0;
                        model.PriceType = fileds.ContainsKey("关键词出价类型") ? fileds["关键词出价类型"].ToInt32() : 0;
                        model.LandingType = fileds.ContainsKey("关键词链接类型") ? fileds["关键词链接类型"].ToInt32() : 0;
                        model.Url = fileds.ContainsKey("关键词URL") ? fileds["关键词URL"] : null;
                        model.WapUrl = fileds.ContainsKey("无线端URL") ? fileds["无线端URL"] : null;
                        model.Status = fileds.ContainsKey("关键词状态") ? fileds["关键词状态"].ToInt32() : 0;
                        model.AuditStatus = fileds.ContainsKey("关键词审核状态") ? fileds["关键词审核状态"].ToInt32() : 0;
                        len++;
                        return model;
                    }, ',', 0, true))
                    {
                        keywords.Add(item);
                        // The threshold is the same as in the idea stage: a flush happens once
                        // more than 1,500,000 rows have been mapped since the previous flush.
                        if (len > 1500000)
                        {
                            result = Keyword.List(auth, keywords.ToArray());
                            if (result == -1)
                            {
                                task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取关键词列表失败！" });
                                return ProgressState.Fail;
                            }
                            count += keywords.Count;

                            keywords.Clear();
                            len = 0;

                            task.SetValue(count);
                        }
                    }
                    // Rows left after the last full batch are sent here. A file that yields no
                    // rows leaves len at 0 and skips the call.
                    if (len > 0)
                    {
                        result = Keyword.List(auth, keywords.ToArray());
                        if (result == -1)
                        {
                            task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取关键词列表失败！" });
                            return ProgressState.Fail;
                        }

                        count += keywords.Count;
                        keywords.Clear();

                        task.SetValue(count);
                    }

                    // InsertSelectKeywordEdit is the only step after the keyword import, and the
                    // CSV path is handed over for deletion before it runs.
                    FileManager.AsynDeleteFile(tag[2]);
                    result = InsertSelectKeywordEdit(auth);
                    if (result == -1)
                    {
                        task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取关键词列表失败！" });
                        return ProgressState.Fail;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error("下载关键词列表出错", ex);
                    task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取关键词列表失败！" });
                    return ProgressState.Fail;
                }
                return ProgressState.Success;
            };
            // Component import stage: it reads slot 4 of the Tag and sends its batches to
            // Component.List. Unlike the other two import stages, it can reject rows inside the
            // mapper.
            parentTask.OnTask = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Fail;

                try
                {
                    string[] tag = parent.Tag as string[];
                    if (string.IsNullOrEmpty(tag[4]) || !File.Exists(tag[4]))
                        return ProgressState.Success;

                    int result = -1;
                    int len = 0, count = 0;
                    List<ComponentInfo> componetns = new List<ComponentInfo>();
                    foreach (var item in CsvManager.Read(tag[4], (fileds) =>
                    {
                        var model = new ComponentInfo();
                        // The type column's integer is cast directly to ComponentType, so the type
                        // checks below depend on that numbering; an absent column gives
                        // ComponentType.None.
                        model.Type = fileds.ContainsKey("类型") ? (ComponentType)fileds["类型"].ToInt32() : ComponentType.None;
                        model.ProductType = (byte)(fileds.ContainsKey("计划类型") ? EnumExtensions.Eval(fileds["计划类型"], ProductType.None) : ProductType.None);
                        model.AdgroupId = fileds.ContainsKey("单元Id") ? fileds["单元Id"].ToInt64() : 0;
                        model.Title = fileds.ContainsKey("创意名称") ? fileds["创意名称"] : null;
                        model.PcShowUrl = fileds.ContainsKey("PC域名") ? fileds["PC域名"] : null;
                        // For the 组件广告1_0 and 组件广告1_1 types, an empty PC display domain is
                        // replaced by a fixed default URL before the other fields are read.
                        if (model.Type == ComponentType.组件广告1_0 || model.Type == ComponentType.组件广告1_1)
                        {
                            if (string.IsNullOrEmpty(model.PcShowUrl))
                                model.PcShowUrl = "http://www.adsite.example";
                        }
                        model.PcClickUrl = fileds.ContainsKey("PC落地页") ? fileds["PC落地页"] : null;
                        model.PcWapUrl = fileds.ContainsKey("PC移动端落地页") ? fileds["PC移动端落地页"] : null;
                        model.MobileWapUrl = fileds.ContainsKey("主URL") ? fileds["主URL"] : null;
                        model.MobileShowUrl = fileds.ContainsKey("移动端域名") ? fileds["移动端域名"] : null;
                        model.AdSpaceProduct = fileds.ContainsKey("广告形式") ? fileds["广告形式"].ToInt32() : 0;
                        model.Width = fileds.ContainsKey("图片宽度") && fileds["图片宽度"] != null ? fileds["图片宽度"].ToInt32() : 0;
                        model.Height = fileds.ContainsKey("图片高度") && fileds["图片高度"] != null ? fileds["图片高度"].ToInt32() : 0;
                        model.ImgName = fileds.ContainsKey("文件名") ? fileds["文件名"] : null;
                        model.ImgUrl = fileds.ContainsKey("图片") ? fileds["图片"] : null;
                        model.DynamicTitle = fileds.ContainsKey("标题") ? fileds["标题"] : null;
                        model.Description1 = fileds.ContainsKey("描述1") ? fileds["描述1"] : null;
                        model.Description2 = fileds.ContainsKey("描述2") ? fileds["描述2"] : null;
                        model.TelePhone = fileds.ContainsKey("电话") ? fileds["电话"] : null;
                        model.ExtField = fileds.ContainsKey("扩展字段") ? fileds["扩展字段"] : null;
                        model.ExtTitle = fileds.ContainsKey("① 标题") ? fileds["① 标题"] : null;
                        model.ExtValue = fileds.ContainsKey("① 内容") ? fileds["① 内容"] : null;
                        // CheckUrl runs for three types after the URL, text and extension fields
                        // are filled, but before the app ids, video and tracking fields are
                        // assigned, so it sees only the values set so far.
                        if (model.Type == ComponentType.组件广告1_0 || model.Type == ComponentType.组件广告1_1 || model.Type == ComponentType.翻转广告)
                            CheckUrl(model);
                        model.IosAppId = fileds.ContainsKey("IOS资源ID") && fileds["IOS资源ID"] != null ? fileds["IOS资源ID"].ToInt64() : 0;
                        model.AndroidAppId = fileds.ContainsKey("安卓资源ID") && fileds["安卓资源ID"] != null ? fileds["安卓资源ID"].ToInt64() : 0;
                        model.VeryfieId = fileds.ContainsKey("视频ID") && fileds["视频ID"] != null ? fileds["视频ID"].ToInt64() : 0;
                        model.MicroId = 0;
                        model.VeryfieUrl = fileds.ContainsKey("素材视频URL") ? fileds["素材视频URL"] : null;
                        model.NativeId = fileds.ContainsKey("原生Id") ? fileds["原生Id"].ToInt64() : 0;
                        model.NativeName = fileds.ContainsKey("原生名称") ? fileds["原生名称"] : null;
                        model.AppClickTrack = fileds.ContainsKey("应用点击访问地址") ? fileds["应用点击访问地址"] : null;
                        model.AppShowTrack = fileds.ContainsKey("应用展示访问地址") ? fileds["应用展示访问地址"] : null;
                        model.VideoPlayTrack = fileds.ContainsKey("视频播放开始监测地址") ? fileds["视频播放开始监测地址"] : null;
                        model.SubPictureTrack = fileds.ContainsKey("素材子图监测地址") ? fileds["素材子图监测地址"] : null;
                        model.TemplateId = fileds.ContainsKey("模版ID") && fileds["模版ID"] != null ? fileds["模版ID"].ToInt64() : 0;
                        model.SourceTypeName = fileds.ContainsKey("来源") ? fileds["来源"] : null;
                        model.DeeplinkUrl = fileds.ContainsKey("应用DeeplinkUrl") ? fileds["应用DeeplinkUrl"] : null;
                        model.SpecialDeeplinkUrl = fileds.ContainsKey("企业号应用DeeplinkUrl") ? fileds["企业号应用DeeplinkUrl"] : null;
                        model.Description3 = fileds.ContainsKey("描述3") ? fileds["描述3"] : null;
                        model.Description4 = fileds.ContainsKey("描述4") ? fileds["描述4"] : null;
                        // Here VideoSec, Dimen169Track, Dimen169 and Dimen231 are filled from
                        // video columns, not from the image-ratio columns that the idea stage uses
                        // for the same properties.
                        model.VideoSec = fileds.ContainsKey("视频时长1") && fileds["视频时长1"] != null ? fileds["视频时长1"].ToInt32() : 0;
                        model.Dimen169Track = fileds.ContainsKey("视频监控地址1") ? fileds["视频监控地址1"] : null;
                        model.Dimen231Track = fileds.ContainsKey("传入营销场景.专用于动态出价") ? fileds["传入营销场景.专用于动态出价"] : null;
                        model.Dimen116Track = fileds.ContainsKey("传入营销场景.专用于动态出价") ? fileds["传入营销场景.专用于动态出价"] : null;
                        model.Dimen43Track = fileds.ContainsKey("传入营销场景.专用于动态出价") ? fileds["传入营销场景.专用于动态出价"] : null;
                        model.Dimen169 = fileds.ContainsKey("视频URL") ? fileds["视频URL"] : null;
                        model.Dimen231 = fileds.ContainsKey("视频秒数") && fileds["视频秒数"] != null ? fileds["视频秒数"].ToInt32() : 0;
                        model.ImgSize = fileds.ContainsKey("图片文件大小") && fileds["图片文件大小"] != null ? fileds["图片文件大小"].ToInt64() : 0;
                        // A row whose ImgSize exceeds the limit for its type returns null before
                        // len++. The limit is 51,200 (50 * 1024) for 组件广告1_1 and 102,400 (100 *
                        // 1024) for every other type. For example, ImgSize 60,000 is rejected for
                        // 组件广告1_1 but kept for 翻转广告.
                        if (model.Type == ComponentType.组件广告1_1)
                        {
                            if (model.ImgSize > 50 * 1024)
                                return null;
                        }
                        else
                        {
                            if (model.ImgSize > 100 * 1024)
                                return null;
                        }
                        // The component id, site and xname are read after the size check, so a
                        // rejected row never reaches these lookups.
                        model.ComponentId = fileds.ContainsKey("组件Id") && fileds["组件Id"] != null ? fileds["组件Id"].ToInt64() : 0;
                        model.Site = fileds.ContainsKey("营销场景") ? fileds["营销场景"] : null;
                        model.XName = fileds.ContainsKey("xname") ? fileds["xname"] : null;
                        len++;
                        return model;
                    }, ',', 0, true))
                    {
                        componetns.Add(item);
                        // Rejected rows never incremented len, so only accepted rows count toward
                        // the 1,500,000 threshold.
                        if (len > 1500000)
                        {
                            result = Component.List(auth, componetns.ToArray());
                            if (result == -1)
                            {
                                task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取组件列表失败！" });
                                return ProgressState.Fail;
                            }
                            count += componetns.Count;

                            componetns.Clear();
                            len = 0;

                            task.SetValue(count);
                        }
                    }
                    if (len > 0)
                    {
                        result = Component.List(auth, componetns.ToArray());
                        if (result == -1)
                        {
                            task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取组件列表失败！" });
                            return ProgressState.Fail;
                        }

                        count += componetns.Count;
                        componetns.Clear();

                        task.SetValue(count);
                    }

                    // InsertSelectComponentEdit is the single step after the component import; the
                    // CSV path is handed over for deletion before it runs.
                    FileManager.AsynDeleteFile(tag[4]);
                    result = InsertSelectComponentEdit(auth);
                    if (result == -1)
                    {
                        task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取组件列表失败！" });
                        return ProgressState.Fail;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error("下载组件列表出错", ex);
                    task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", "获取组件列表失败！" });
                    return ProgressState.Fail;
                }
                return ProgressState.Success;
            };
            // iOS app stage: when IsSM is set it succeeds without checking the parent. Otherwise
            // it expects the parent's Tag to be a HashSet<long> of ids.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;
                // The parent must have succeeded only when IsSM is false.
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Fail;

                HashSet<long> data = parent.Tag as HashSet<long>;

                int count = 0;
                // A Tag that is not a HashSet<long> gives null; the stage then still reports
                // success without making any call.
                if (data != null)
                {
                    foreach (var item in data)
                    {
                        // ListIosApp is called once per id. The first result that is not a success
                        // aborts the stage after logging the code and the message ErrorManager
                        // resolves for this platform, and the remaining ids are not tried.
                        var result = Huichuan.Material.ListIosApp(auth.AccountId, item);
                        if (result.Status != Return.ReturnStatus.Success)
                        {
                            task.SetText("获取微信应用ID失败,请重试！");
                            task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                            return ProgressState.Fail;
                        }
                        // Progress advances by one per id fetched, so a set of three ids ends at
                        // 3.
                        task.SetValue(++count);
                    }
                }

                task.SetText("获取微信应用列表成功！！");
                return ProgressState.Success;
            };
            // Region stage: it uses what Material.GetRegion returns for auth and calls ListRegion
            // only when that is null or empty. For example, 34 entries from GetRegion mean no
            // remote call and a progress value of 34.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Material.GetRegion(auth);
                if (result == null || result.Length == 0)
                {
                    var result2 = Huichuan.Material.ListRegion(auth.AccountId);
                    if (result2.Status != Return.ReturnStatus.Success)
                    {
                        task.SetText("获取地域列表失败,请重试！");
                        task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result2.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result2.Code, result2.Message) });
                        return ProgressState.Fail;
                    }
                    result = result2.Datas;
                }
                // result can still be null here if ListRegion succeeded without Datas, so the
                // count falls back to 0.
                task.SetValue(result?.Length ?? 0);
                task.SetText("获取地域列表成功！！");
                return ProgressState.Success;
            };
            // Android app stage: it makes a single ListAllAndroidApp call, and the progress value
            // is the number of items returned, or 0 when Datas is null.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Huichuan.Material.ListAllAndroidApp(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    task.SetText("获取安卓应用列表失败,请重试！");
                    // The failure entry uses the same five-field layout as the other remote
                    // stages: Account.InvokerGetErrorCode, account id, the AuthVelsalix user name
                    // (null-safe), the result code and ErrorManager's message for that code.
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取安卓应用列表成功！！");
                return ProgressState.Success;
            };
            // SDK stage: the list comes from AdConvert.ListSdk, and the stage reports its count or
            // fails with a logged error.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = AdConvert.ListSdk(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    task.SetText("获取SDK列表失败,请重试！");
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取SDK列表成功！！");
                return ProgressState.Success;
            };
            // Phone number library stage: it has the same success and failure handling as the
            // Android app stage.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Huichuan.Material.ListPhoneLib(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    task.SetText("获取电话号码库失败,请重试！");
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取电话号码库成功！！");
                return ProgressState.Success;
            };
            // App category stage: it makes one Material.ListAppCategory call for the account id
            // and reports the item count.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Material.ListAppCategory(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    task.SetText("获取应用行业失败,请重试！");
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取应用行业成功！！");
                return ProgressState.Success;
            };
            // Conversion monitor stage: it makes one Material.ListConvertMonitor call, and a
            // failure is logged with the shared five-field layout.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Material.ListConvertMonitor(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    task.SetText("获取转化监控失败,请重试！");
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取转化行业成功！！");
                return ProgressState.Success;
            };
            // Conversion list stage: it queries AdConvert.List once for each of the six track
            // modes and sums the counts. For example, results of 3 items, null and 5 items give a
            // progress of 8.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                ETrackMode[] modes = new ETrackMode[]
                {
                    ETrackMode.ActiveApi, ETrackMode.AppDownloadSDK,
                    ETrackMode.CodeMonitoring, ETrackMode.PathMonitoring,
                    ETrackMode.WebpageApi, ETrackMode.AskTool
                };

                int count = 0;
                foreach (var mode in modes)
                {
                    var result = AdConvert.List(auth.AccountId, mode);
                    // A failure here sets the retry text and fails, but does not write the task
                    // log entry that the other remote stages write.
                    if (result.Status != Return.ReturnStatus.Success)
                    {
                        task.SetText("获取回传转化类型列表失败,请重试！");
                        return ProgressState.Fail;
                    }
                    // Modes whose result has null Datas add nothing to the total.
                    if (result.Datas != null)
                        count += result.Datas.Length;
                }

                task.SetValue(count);
                task.SetText("获取转化行业成功！！");
                return ProgressState.Success;
            };
            // Recommended delivery stage: it makes one Material.ListRecommendDelivery call for the
            // account id.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Material.ListRecommendDelivery(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    // A result that is not a success but has Code 9011012 is still reported as
                    // success, with progress taken from Datas or 0. Any other failure is logged
                    // and fails the stage.
                    if (result.Code == 9011012)
                    {
                        task.SetValue(result.Datas?.Length ?? 0);
                        task.SetText("获取智能推广类型列表成功！！");
                        return ProgressState.Success;
                    }

                    task.SetText("获取智能推广类型列表失败,请重试！");
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取智能推广类型列表成功！！");
                return ProgressState.Success;
            };
            // Creative industry tree stage: it makes one Material.ListCreativeIndustryTree call
            // and reports the count of top-level entries in Datas.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Material.ListCreativeIndustryTree(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    task.SetText("获取闪广创意行业列表失败,请重试！");
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取闪广创意行业列表成功！！");
                return ProgressState.Success;
            };
            // Interest stage: it makes one Material.ListInterest call with the shared success and
            // failure handling.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Material.ListInterest(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    task.SetText("获取兴趣类型列表失败,请重试！");
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取兴趣类型列表成功！！");
                return ProgressState.Success;
            };
            // Site page stage: it makes one Material.ListSitePage call with the shared success and
            // failure handling.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Material.ListSitePage(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    task.SetText("获取站点页面类型列表失败,请重试！");
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取站点页面类型列表成功！！");
                return ProgressState.Success;
            };
            // Targeting package stage: it makes one Material.ListTargetingPackage call, and a
            // failure is logged with the shared five-field layout.
            parentTask.OnTask = (task, parent) =>
            {
                if (downInfo.IsSM)
                    return ProgressState.Success;

                var result = Material.ListTargetingPackage(auth.AccountId);
                if (result.Status != Return.ReturnStatus.Success)
                {
                    task.SetText("获取定向包基础属性ID失败,请重试！");
                    task.WriteLog(new string[] { Account.InvokerGetErrorCode, auth.AccountId.ToString(), authHuichuan?.UserName, result.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, result.Code, result.Message) });
                    return ProgressState.Fail;
                }
                task.SetValue(result.Datas?.Length ?? 0);
                task.SetText("获取定向包基础属性ID成功！！");
                return ProgressState.Success;
            };

            // Start receives five strings, and the import stages read their parent's Tag by
            // position: 2 is the keyword CSV, 3 the idea CSV and 4 the component CSV. Each path is
            // Assert.DownPath plus Huichuan_{account}_{type}.csv, so account 123 gives
            // Huichuan_123_Keyword.csv, Huichuan_123_Idea.csv and Huichuan_123_Component.csv.
            return parentTask.Start<string, HashSet<long>, Retrieval>(new string[] {
                auth.Plat.ToString(), auth.AccountId.ToString(),
                Path.Combine(Assert.DownPath, string.Format("Huichuan_{0}.csv", downInfo.AccountId + "_" + ProductType.Keyword.ToString())),
                Path.Combine(Assert.DownPath, string.Format("Huichuan_{0}.csv", downInfo.AccountId + "_" + ProductType.Idea.ToString())),
                Path.Combine(Assert.DownPath, string.Format("Huichuan_{0}.csv", downInfo.AccountId + "_" + ProductType.Component.ToString()))
            });
        }
    }
}
