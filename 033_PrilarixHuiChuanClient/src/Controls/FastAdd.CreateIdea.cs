/*
 * Turns the quick-add form data in MFastAdd into upload-ready creative objects, with the CA1416
 * platform-compatibility warning switched off for this code. CreateConfigJson builds one
 * programmatic-creative edit from the ProceduralIdeaItem, and CreateIdea builds an ordinary
 * IdeaEdit for a single grid row. Both send local image paths through ConvertImages, which returns
 * a URL, or an empty string with a reason in its ref argument. Failures come back as a non-empty
 * message string, and CreateIdea also sets the shared bofs field to false. FeatureFilter edits the
 * MFastAdd in place according to the account's feature list, and CutText pulls a wildcard name out
 * of a title.
 */
#pragma warning disable CA1416
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.BelnoDex.Account.GetFeatureMap;
using static QuaveNor.Ellanix.Cloud;
using MFileInfo = QuaveNor.MFileInfo;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.Common;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Client.Manager;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 智能创建与上传视频素材在此逻辑
    /// </summary>
    public partial class FastAdd
    {
        /// <summary>
        /// 生成程序化创意的配置数据，成功返回空，否则为错误信息。
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="fastAdd"></param>
        /// <param name="index_ProceduralIdeaEdit"></param>
        /// <returns></returns>
        private string CreateConfigJson(long accountId, MFastAdd fastAdd, out ProceduralIdeaEdit index_ProceduralIdeaEdit)
        {
            // The out object is created before anything else so the caller always gets a non-null
            // instance. On an error return its properties stay at their defaults, because they are
            // only filled in after every component has been built.
            index_ProceduralIdeaEdit = new ProceduralIdeaEdit();
            try
            {
                var item = fastAdd.ProceduralIdeaItem;
                // A null or empty source list fails at once, before any image upload or database
                // query runs.
                if (item.IdeaSource == null || item.IdeaSource.Count == 0)
                {  
                    return "没有程序化创意数据。";
                }
                // These counters number each kind separately and start at 1 in messages. For
                // example, if the second Pic3 entry fails on its image 2, the message reports
                // group 2 even when pictures or videos came before it. Interlocked on locals in
                // this single loop behaves like a plain increment.
                int imgCount = 0;
                int groupimgCount = 0;
                int videoCount = 0;
                List<ComponentTypes> components = new List<ComponentTypes>();
                foreach (var idea in item.IdeaSource)
                {
                    switch (idea.Style)
                    {
                        case EIdeaStyle.Pic3:
                            Interlocked.Increment(ref groupimgCount);
                            // The variable is declared in this switch section, but C# gives all
                            // sections one scope. That is why the Pic branch below reassigns it
                            // before use instead of declaring its own.
                            string path="";
                            // ConvertImages clears path on entry, so each message carries only the
                            // reason from the call that failed.
                            var p1 = ConvertImages(idea.Image1, accountId, ref path);
                            if (string.IsNullOrEmpty(p1))
                            {
                                // Returning here drops every component built so far, because the
                                // list is local and never reaches index_ProceduralIdeaEdit.
                                return $"                                图组视频第{groupimgCount}个上传图片1失败，{path}";
                            }
                            var p2 = ConvertImages(idea.Image2, accountId, ref path);
                            if (string.IsNullOrEmpty(p2))
                            {
                                return $"                                图组视频第{groupimgCount}个上传图片2失败，{path}";
                            }
                            var p3 = ConvertImages(idea.Image3, accountId, ref path);
                            if (string.IsNullOrEmpty(p3))
                            {
                                return $"                                图组视频第{groupimgCount}个上传图片3失败，{path}";
                            }
                            // All three images are checked before this add.
                            components.Add(new ComponentTypes { StyleType = 105080, OperateType= EOperateType.Add ,Content= MyJson.SerializeObject(new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_ThreePics { c_image_url_picture_1 = p1, c_image_url_picture_2 = p2, c_image_url_picture_3 = p3 }, "") });                            
                            break;
                        case EIdeaStyle.Video:
                        case EIdeaStyle.Video30:
                            Interlocked.Increment(ref videoCount);
                            // The id is first looked up from upload records keyed by Image2. It is
                            // then replaced by IdeaContent.VideoId, but only when that content
                            // belongs to the same account and holds a non-zero id.
                            var videoid = VideoManagement.GetAfterUploadMessage(accountId, idea.Image2);
                            if (idea.IdeaContent!=null && idea.IdeaContent.AccId==accountId && idea.IdeaContent.VideoId != null && idea.IdeaContent.VideoId!=0)
                            {
                                videoid = idea.IdeaContent.VideoId.Value;
                            }
                            // Zero means neither source produced an id.
                            if (videoid == 0)
                            {
                                return $"                                视频信息第{videoCount}个上传视频失败。";
                            }
                            // Only Video passes true to ConvertToOnliePath; Video30 passes false.
                            var isVideo = idea.Style == EIdeaStyle.Video;
                            var imgUrl = BIdea.ConvertToOnliePath(accountId, idea.Image1, isVideo);
                            // Reads the stored video URL from the MaterialMcVideo table by
                            // HcVideoId, in the database chosen for this account. A null scalar
                            // means no matching row.
                            Command command = Prilarix.Data.V3.HuiChuan.MaterialMcVideo.Select(Prilarix.Data.V3.HuiChuan.MaterialMcVideo.VideoUrl);
                            command.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialMcVideo.HcVideoId == videoid;
                            object v = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
                            if (v == null)
                            {
                                return $"                                视频信息第{videoCount}个上传视频失败。";
                            }
                            // Video components use idea.Style's integer as the style type and
                            // carry the cover URL, the id as text and the stored URL.
                            components.Add(new ComponentTypes { StyleType = idea.Style.ConvertToInt(), OperateType=EOperateType.Add, Content= MyJson.SerializeObject(new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Videos { c_image_url_video_1 = imgUrl, c_video_id_video_1 = videoid.ToString(), c_video_video_1 = MyConvert.ToString(v) }, "") });                            
                            break;
                        case EIdeaStyle.Pic:
                        case EIdeaStyle.Pic1080:
                        case EIdeaStyle.Screen:
                            Interlocked.Increment(ref imgCount);
                            path = "";
                            var p = ConvertImages(idea.Image1, accountId, ref path);
                            if (string.IsNullOrEmpty(p))
                            {
                                return $"                                图片第{imgCount}个上传图片失败，{path}";
                            }
                            // Picture styles also use their own integer as style type, with a
                            // single image URL.
                            components.Add(new ComponentTypes { StyleType = idea.Style.ConvertToInt(), OperateType = EOperateType.Add, Content = MyJson.SerializeObject(new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Pics{c_image_url=p }, "") });                            
                            break;
                    }
                }

                // Each title becomes its own component with style 100080. A null list is skipped,
                // and the titles themselves are not checked for empty text.
                if (item.TitlesContent != null)
                {
                    foreach (var t in item.TitlesContent)
                    {
                        components.Add(new ComponentTypes { StyleType = 100080, OperateType = EOperateType.Add, Content = MyJson.SerializeObject(new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Titles { c_text = t }, "") });
                    }
                }
                //需要一个标题
                if (string.IsNullOrEmpty(fastAdd.CommonSource))
                {
                    // This check runs after all media uploads, so a missing title still fails the
                    // whole call even when every upload succeeded.
                    return "没有素材标题。";
                }
                // The common source text is always the last component, tagged 105084.
                components.Add(new ComponentTypes { OperateType = EOperateType.Add, StyleType = 105084, Content = MyJson.SerializeObject(new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Titles { c_text = fastAdd.CommonSource }, "") });
                if (!string.IsNullOrEmpty(fastAdd.ClickMonitorUrl))
                {
                    // When the URL is empty the property is left untouched on the new object
                    // instead of being set to an empty string.
                    index_ProceduralIdeaEdit.ClickMonitorUrl = fastAdd.ClickMonitorUrl;
                }

                // Labels are split on ';' and empty entries are removed. For example, "a;;b;"
                // splits to ["a","","b",""] and ends as ["a","b"]. A null IdeaLabel leaves Label
                // null.
                index_ProceduralIdeaEdit.Label = fastAdd.IdeaLabel?.Split(';');
                if (index_ProceduralIdeaEdit.Label != null && index_ProceduralIdeaEdit.Label.Length > 0)
                {
                    var tmpList = index_ProceduralIdeaEdit.Label.ToList();
                    tmpList.RemoveAll(x => string.IsNullOrEmpty(x));
                    index_ProceduralIdeaEdit.Label = tmpList.ToArray();
                }
                // A null Industry passes null to the helper, and a null result from the helper
                // leaves Industry null through the ?. operator.
                index_ProceduralIdeaEdit.Industry = HcMaterialHelper.GetIndustryIds(accountId, fastAdd.Industry?.Split(';'))?.ToArray();
                index_ProceduralIdeaEdit.LogoId = fastAdd.IdeaLogoId;
                index_ProceduralIdeaEdit.ComponentTypes = components.ToArray();
                // An empty string is the success signal for callers.
                return "";
            }
            catch (Exception ex)
            {
                // Any exception, such as a null ProceduralIdeaItem, is logged and its message
                // returned as an ordinary error.
                ApplicationLogo.JwLog.Error("【创意属性高级编辑】数据校验与初始化。",ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// 功能权限，特定账户过滤
        /// </summary>
        /// <param name="fastAdd"></param>
        private void FeatureFilter(MFastAdd fastAdd, List<FeatureType> features)
        {
            // One variable is reused for all three feature lookups.
            FeatureType feature = null;
            //plan样式
            if (fastAdd.Plan != null)
            {
                // The charge type is always overwritten. For example, EnableChengxt true gives
                // ProcedureCPC. Otherwise a Conversion target gives ConversionCost, and any other
                // target gives CPC. A null flag counts as false.
                if (fastAdd.Plan.EnableChengxt == true)
                {
                    fastAdd.Plan.ChargeType = EChargeType.ProcedureCPC;
                }
                else
                {
                    fastAdd.Plan.ChargeType = fastAdd.Plan.OptTarget == EOptTarget.Conversion ? EChargeType.ConversionCost : EChargeType.CPC;
                }
                // Only the first objective's SchemeUrl is considered.
                if (fastAdd.Plan.Objectives != null && fastAdd.Plan.Objectives.Length > 0 && !string.IsNullOrEmpty(fastAdd.Plan.Objectives[0].SchemeUrl))
                {
                    feature = features.Find(x => x.featureType == 38086);
                    // A value is cleared only when the feature entry exists and its include is
                    // false. If the feature is missing from the list, the value is kept.
                    if (feature != null && feature.include == false)
                    {
                        fastAdd.Plan.Objectives[0].SchemeUrl = "";
                    }
                }
            }
            // Only Idea[0] is filtered; any later ideas keep their Label and Industry.
            if (fastAdd.Idea != null && fastAdd.Idea.Count > 0)
            {
                if (fastAdd.Idea[0].Label != null && fastAdd.Idea[0].Label.Length > 0)
                {
                    feature = features.Find(x => x.featureType == 50086);
                    if (feature != null && feature.include == false)
                    {
                        fastAdd.Idea[0].Label = null;
                    }
                }
                if (fastAdd.Idea[0].Industry != null && fastAdd.Idea[0].Industry.Length > 0)
                {
                    feature = features.Find(x => x.featureType == 50087);
                    if (feature != null && feature.include == false)
                    {
                        fastAdd.Idea[0].Industry = null;
                    }
                }
            }
        }

        /// <summary>
        /// 创建一个创意的数据
        /// </summary>
        /// <param name="idea"></param>
        /// <param name="fastAdd"></param>
        /// <param name="index">数据所在行</param>
        /// <param name="accountId"></param>
        /// <param name="wildcard"></param>
        /// <param name="idea2"></param>
        /// <returns></returns>
        private string CreateIdea(IdeaGridItem idea, MFastAdd fastAdd, int index, long accountId, List<Prilarix.Common.KeyValueItem> wildcard, ref IdeaEdit idea2)
        {
            string message = "";
            try
            {
                // idea2 is always replaced with a new object. On a failure return, the caller gets
                // it partly filled up to the step that failed.
                idea2 = new IdeaEdit();
                // Null group or plan ids become 0. A null Group or Plan throws, and the exception
                // is caught and returned as the message.
                idea2.GroupId = fastAdd.Group.GroupId ?? 0;
                idea2.PlanId = fastAdd.Plan.PlanId ?? 0;
                idea2.Content = new QuaveNor.Feed.Lanmenia.Model.IdeaContent();
                idea2.Content.Title = CsvImportHelper.HeadIsEmpty(idea.IdeaTitle);

                // CutText returns the text between angle brackets, for example "买<北京>鲜花" gives
                // "北京". The first wildcard whose Value equals that text supplies its Key, and no
                // match leaves Wildcards unset.
                var text = CutText(idea2.Content.Title);
                if (!string.IsNullOrEmpty(text) && wildcard != null)
                {
                    var k = wildcard.Find(x => x.Value == text);
                    if (k != null)
                    {
                        idea2.Wildcards = k.Key;
                    }
                }
                idea2.Content.HalfTitle = idea.HalfTitle;
                idea2.Content.Source = idea.Source;

                idea2.ShowMode = PKM506dwcF.ConvertShowMode(fastAdd.ShowMode);
                idea2.ClickMonitorUrl = fastAdd.ClickMonitorUrl;

                idea2.Paused = PKM506dwcF.GetPause(fastAdd.IdeaPause);

                idea2.Style = (int)idea.Style;
                idea2.Industry = idea.Industry;
                idea2.Label = idea.Label;
                idea2.LogoId = idea.LogoId;
                idea2.CommonSource = idea.CommonSource;
                // Styles not listed here, such as Video30 handled with Video, get no media fields.
                // Every failing check below sets bofs to false and returns the message in the same
                // statement.
                switch (idea.Style)
                {
                    case EIdeaStyle.Pic:
                    case EIdeaStyle.Pic1080:
                    case EIdeaStyle.Screen:
                        string tip = "";
                        // Single-image styles need one image, which is either an existing http URL
                        // or a local file that uploads successfully.
                        var img1 = ConvertImages(idea.Image1, accountId, ref tip);
                        if (string.IsNullOrEmpty(img1))
                        {
                            bofs = false;
                            return message = $"第{index}行数据创意图片验证未通过，{tip}";
                        }
                        idea2.Content.Pic1Img = img1;
                        break;
                    case EIdeaStyle.Pic3:
                        tip = "";
                        img1 = ConvertImages(idea.Image1, accountId, ref tip);
                        if (string.IsNullOrEmpty(img1))
                        {
                            bofs = false;
                            return message = $"第{index}行数据创意图片验证未通过，{tip}";
                        }
                        idea2.Content.Pic1Img = img1;
                        tip = "";
                        var img2 = ConvertImages(idea.Image2, accountId, ref tip);
                        if (string.IsNullOrEmpty(img2))
                        {
                            bofs = false;
                            return message = $"第{index}行数据创意图片验证未通过，{tip}";
                        }
                        idea2.Content.Pic2Img = img2;
                        tip = "";
                        var img3 = ConvertImages(idea.Image3, accountId, ref tip);
                        if (string.IsNullOrEmpty(img3))
                        {
                            bofs = false;
                            return message = $"第{index}行数据创意图片验证未通过，{tip}";
                        }
                        idea2.Content.Pic3Img = img3;
                        break;
                    case EIdeaStyle.Video:
                    case EIdeaStyle.Video30:
                        // The account is set on VideoUri before the id lookup. A null VideoUri
                        // throws and ends up as the exception message.
                        idea.VideoUri.AccountId = accountId;
                        idea2.VideoId = BIdea.GetVideoId(idea.VideoUri);
                        if (idea2.VideoId == 0)
                        {
                            // Only local paths are uploaded. Anything starting with http or ftp
                            // that has no known id fails below.
                            if (idea.VideoUri.Uri != null && !idea.VideoUri.Uri.StartsWith("http") && !idea.VideoUri.Uri.StartsWith("ftp"))
                            {
                                var r = QuaveNor.Feed.Lanmenia.Material.UploadVideo(accountId, idea.VideoUri.Uri);
                                if (r.Status == EStatus.Success && r.Data != null)
                                {
                                    // After a successful upload, the id is read again from the
                                    // file's video info, with Key converted to a long that
                                    // defaults to 0.
                                    var v = HcMaterialHelper.GetVideoInfoByFile(accountId, idea.VideoUri.Uri);
                                    if (v != null)
                                    {
                                        idea2.VideoId = MyConvert.ToLong(v.Key,0);
                                    }
                                }
                            }
                            if (idea2.VideoId == 0)
                            {
                                bofs = false;
                                return message = $"第{index}行数据创意视频素材验证未通过。";
                            }
                        }
                        // When no cover image is given, the video's stored cover path is used, so
                        // it is looked up by the id found above.
                        if (string.IsNullOrEmpty(idea.Image2))
                        {
                            idea.Image2 = HcMaterialHelper.GetVideoCoverPath(accountId, idea2.VideoId);
                        }
                        // The cover goes through UploadImageByFile directly, not ConvertImages, so
                        // the http shortcut in ConvertImages does not apply here.
                        Return<MFileInfo> mr = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(accountId, idea.Image2);
                        if (mr.Status != EStatus.Success || mr.Data == null || string.IsNullOrEmpty(mr.Data.FileUrl))
                        {
                            bofs = false;
                            return message = $"第{index}行数据创意视频预览图片验证未通过。{mr.Message}";
                        }
                        else
                        {
                            idea2.Content.Pic1Img = mr.Data.FileUrl;
                        }
                        break;
                    // Video1080 differs from the branch above in four ways. After upload it looks
                    // up the id with GetVideoId again instead of from file info. It does not check
                    // r.Data. It has no cover fallback when Image2 is empty. It stores the cover
                    // in b1_img instead of Pic1Img.
                    case EIdeaStyle.Video1080:
                        idea.VideoUri.AccountId = accountId;
                        idea2.VideoId = BIdea.GetVideoId(idea.VideoUri);
                        if (idea2.VideoId == 0)
                        {
                            if (idea.VideoUri.Uri != null && !idea.VideoUri.Uri.StartsWith("http") && !idea.VideoUri.Uri.StartsWith("ftp"))
                            {
                                var r = QuaveNor.Feed.Lanmenia.Material.UploadVideo(accountId, idea.VideoUri.Uri);
                                if (r.Status == EStatus.Success)
                                {
                                    idea2.VideoId = BIdea.GetVideoId(idea.VideoUri);
                                }
                            }
                            if (idea2.VideoId == 0)
                            {
                                bofs = false;
                                return message = $"第{index}行数据创意视频素材验证未通过。";
                            }
                        }
                        mr = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(accountId, idea.Image2);
                        if (mr.Status != EStatus.Success || mr.Data == null || string.IsNullOrEmpty(mr.Data.FileUrl))
                        {
                            bofs = false;
                            return message = $"第{index}行数据创意视频预览图片验证未通过。{mr.Message}";
                        }
                        else
                        {
                            idea2.Content.b1_img = mr.Data.FileUrl;
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // The exception path sets the message but leaves bofs unchanged, unlike the
                // validation failures.
                ApplicationLogo.JwLog.Error("【创意属性高级编辑】数据校验与初始化。", ex);
                message = ex.Message;
            }
            // The result is empty on success, or the exception message when one was thrown.
            return message;
        }

        /// <summary>
        /// 从标题中截取<>之间的内容
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string CutText(string text)
        {
            // A null title throws inside the try, and the catch turns that into an empty result.
            try
            {
                int first = text.IndexOf("<");
                if (first < 0)
                {
                    return string.Empty;
                }
                // Everything from the first '<' onward is kept. For example, "a<b>c" becomes
                // "<b>c".
                var allText = text.Substring(first);
                // allText starts with '<', so '>' can never be at index 0 and this only catches a
                // missing '>'.
                if (allText.IndexOf(">") <= 0)
                {
                    return string.Empty;
                }
                // Cuts after the last '>', so "<b>c" becomes "<b>".
                allText = allText.Substring(0, allText.LastIndexOf(">") + 1);
                if (string.IsNullOrWhiteSpace(allText))
                {
                    return string.Empty;
                }
                // Strips the outer brackets, so "<b>" becomes "b" and "<>" becomes an empty
                // string.
                allText = allText.Substring(1, allText.Length - 2);
                // Any further bracket rejects the title. For example, "<a><b>" leaves "a><b",
                // which contains both brackets, so the result is empty.
                if (allText.IndexOf(">") >= 0 || allText.IndexOf("<") >= 0)
                {
                    return string.Empty;
                }
                return allText;
            }
            catch (Exception ex)
            {
                ApplicationLogo.JwLog.Error("【智能创建，标题切割 ...】", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 上传图片并返回网络地址，失败返回空，原因写入outTip。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="accountId"></param>
        /// <param name="outTip"></param>
        /// <returns></returns>
        private string ConvertImages(string filePath, long accountId, ref string outTip)
        {
            // The reason is cleared on every call, so an earlier message never carries over.
            outTip = "";
            if (string.IsNullOrEmpty(filePath))
            {
                outTip = "图片为空。";
                return "";
            }
            // Anything starting with "http", including https, is treated as already online and
            // returned without upload.
            if (filePath.StartsWith("http"))
            {
                return filePath;
            }
            string getImg = UploadTemplateManager.ConvertImages(filePath, accountId, ref outTip);
            // The helper's result counts only if it is an http URL. Any other non-empty value is
            // treated as a failure.
            if (string.IsNullOrEmpty(getImg) || !getImg.StartsWith("http"))
            {
                // A generic reason is used only when the helper gave none.
                if (string.IsNullOrEmpty(outTip))
                {
                    outTip = "上传失败。";
                }
                return "";
            }
            return getImg;
        }

        /// <summary>
        /// 主线程调用UI
        /// </summary>
        /// <param name="isLoading"></param>
        private void LoadingVisible(bool isLoading)
        {
            // The visibility change runs through InvokeHelper on the loading control, so this
            // method can be called from background work.
            InvokeHelper.Invoke(this.JwImageAwesome_Publish_Loading, () =>
            {
                this.JwImageAwesome_Publish_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            });
        }

        /// <summary>
        /// Maps four fixed display names to 0 through 3. The first name and any unknown name both
        /// give 0.
        /// </summary>
        private int GetLogType(string name)
        {
            if (name == "惠川")
            {
                return 0;
            }
            if (name == "陌香")
            {
                return 1;
            }
            if (name == "惠训")
            {
                return 2;
            }
            if (name == "小鹿")
            {
                return 3;
            }
            return 0;
        }
    }
}
