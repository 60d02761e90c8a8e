/*
 * Reads stored edits of several component kinds (three-picture search, highlights, Android app,
 * short label, search big picture, single picture) for a list of component IDs. Each row becomes a
 * ComponentEdit whose ComponentContent is a JSON payload. Every method follows the same path:
 * build a Command filtered by component ID, execute it against IlYQNUbRNj, map columns onto a
 * Component_* object, serialize it, then copy the level, scope bindings and pause flag. Image
 * kinds first test whether the stored image URL contains the text of IlYQNUbRNj.ID; if it does
 * not, the local file is uploaded through BIdea or Material and the returned URL is used instead.
 * Any exception is logged with a localized message, and the method returns null rather than a
 * partial array.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Client.Control;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Cloud;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using static Prilarix.Data.V3.HuiChuan;
namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        /// <summary>
        /// Builds one ComponentEdit per three-picture row. Each of the three image slots is decided
        /// on its own, so a row can upload one image and reuse the other two. Returns null on any
        /// failure, which callers must tell apart from an empty array when no row matches.
        /// </summary>
        private ComponentEdit[] SeacherThreePictures(ETagType tagType, List<long> componentIDs)
        {
            try
            {
                // e6j9cTvjVY is passed as the selection for this query, as the matching field is
                // in each sibling method.
                Command cmd = ComponentSeacherThreePicEditor.Select(e6j9cTvjVY);
                // Assigning this comparison as the WhereBuilder restricts the rows to the given
                // component IDs. An ID with no stored row simply produces no entry in the result.
                cmd.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == componentIDs.ToArray();
                DataReader dr = cmd.ExecuteDataReader(this.IlYQNUbRNj);
                List<ComponentEdit> comps = new List<ComponentEdit>();
                // Each row read yields one ComponentEdit, added to the list in the order the
                // reader returns them.
                foreach (DataReaderItem drItem in dr.Read())
                {
                    ComponentEdit comp = new ComponentEdit();
                    comp.ComponentId = (long)drItem[HuiChuan.ComponentList.ComponentId];
                    Component_ThreePictures data = new Component_ThreePictures();
                    string iamgruil1 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.ImageUrl1];
                    string iamgruil2 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.ImageUrl2];
                    string iamgruil3 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.ImageUrl3];
                    // File items are resolved for all three URLs up front, so any upload branch
                    // below can read FileFullFile from the matching item.
                    MFileItem imageFile1 = BIdea.GetImageFileItem(this.IlYQNUbRNj.ID, iamgruil1);
                    MFileItem imageFile2 = BIdea.GetImageFileItem(this.IlYQNUbRNj.ID, iamgruil2);
                    MFileItem imageFile3 = BIdea.GetImageFileItem(this.IlYQNUbRNj.ID, iamgruil3);
                    // A stored URL that contains the text of IlYQNUbRNj.ID is taken as already
                    // uploaded and is reused with its stored image ID; any other URL triggers an
                    // upload. Example: with ID 12345, a URL holding "12345" keeps ImageUrl1 and
                    // Image1ID, while one without it is uploaded. Contains is a plain substring
                    // test, so an ID of 123 also matches a URL holding 91234.
                    if (!iamgruil1.Contains(this.IlYQNUbRNj.ID.ToString()))
                    {
                        // Only the first entry of the upload result is read. Its HcImageUrl
                        // becomes the slot URL, and its Id, converted with MyConvert.ToLong,
                        // becomes the slot image ID.
                        ReturnArray<UploadImage> ret = BIdea.UploadImageInfo(this.IlYQNUbRNj.ID, imageFile1.FileFullFile);
                        data.c_image_url_picture_1 = ret.Datas[0].HcImageUrl;
                        data.c_image_id_picture_1 = MyConvert.ToLong(ret.Datas[0].Id);
                    }
                    else
                    {
                        data.c_image_url_picture_1 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.ImageUrl1];
                        data.c_image_id_picture_1 = (long)drItem[HuiChuan.ComponentSeacherThreePicEditor.Image1ID];
                    }
                    if (!iamgruil2.Contains(this.IlYQNUbRNj.ID.ToString()))
                    {
                        ReturnArray<UploadImage> ret = BIdea.UploadImageInfo(this.IlYQNUbRNj.ID, imageFile2.FileFullFile);
                        data.c_image_url_picture_2 = ret.Datas[0].HcImageUrl;
                        data.c_image_id_picture_2 = MyConvert.ToLong(ret.Datas[0].Id);
                    }
                    else
                    {
                        data.c_image_url_picture_2 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.ImageUrl2];
                        data.c_image_id_picture_2 = (long)drItem[HuiChuan.ComponentSeacherThreePicEditor.Image2ID];
                    }
                    if (!iamgruil3.Contains(this.IlYQNUbRNj.ID.ToString()))
                    {
                        ReturnArray<UploadImage> ret = BIdea.UploadImageInfo(this.IlYQNUbRNj.ID, imageFile3.FileFullFile);
                        data.c_image_url_picture_3 = ret.Datas[0].HcImageUrl;
                        data.c_image_id_picture_3 = MyConvert.ToLong(ret.Datas[0].Id);
                    }
                    else
                    {
                        data.c_image_url_picture_3 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.ImageUrl3];
                        data.c_image_id_picture_3 = (long)drItem[HuiChuan.ComponentSeacherThreePicEditor.Image3ID];
                    }
                    // Titles 1 to 3 fill c_text_text_1 to _3 and descriptions 1 to 3 fill _4 to
                    // _6, so the payload's text numbering runs titles first, then descriptions.
                    // Links 1 to 3 map one to one onto c_click_url_link_1 to _3.
                    data.c_text_text_1 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.Title1];
                    data.c_text_text_2 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.Title2];
                    data.c_text_text_3 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.Title3];
                    data.c_text_text_4 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.Describe1];
                    data.c_text_text_5 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.Describe2];
                    data.c_text_text_6 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.Describe3];
                    data.c_click_url_link_1 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.Url1];
                    data.c_click_url_link_2 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.Url2];
                    data.c_click_url_link_3 = (string)drItem[HuiChuan.ComponentSeacherThreePicEditor.Url3];
                    // The typed payload is stored as a JSON string, so ComponentEdit carries the
                    // same shape for every component kind.
                    comp.ComponentContent = MyJson.SerializeObject(data);
                    comp.ComponentLevel = (int)drItem[HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel];
                    // The ComponentBindings column holds a JSON array of longs whose meaning
                    // depends on the level. At 推广单元 it becomes the campaign scope, at 创意 the
                    // adgroup type scope, and at any other level neither scope is set. new long[0]
                    // is supplied as the default for the deserialization.
                    if (comp.ComponentLevel == (int)EComponentLevel.推广单元)
                    {
                        comp.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings], new long[0]);
                    }
                    // Both tests compare the same level value against different members, so at
                    // most one scope is filled per row.
                    if (comp.ComponentLevel == (int)EComponentLevel.创意)
                    {
                        comp.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings], new long[0]);
                    }
                    // Pause is copied as the raw integer stored in the row.
                    comp.Pause = (int)drItem[HuiChuan.ComponentSeacherThreePicEditor.Pause];
                    comps.Add(comp);
                }
                return comps.ToArray();
            }
            catch (Exception ex)
            {
                // The localized message index differs per method, so the log shows which component
                // kind failed. The exception is not rethrown; the caller receives null.
                HuiChuanWindow.g_log_error.Error(HuiChuanWindow.GetLanguage(18374), ex);
                return null;
            }
        }

        /// <summary>
        /// Builds highlight components as single-graph payloads. The image URL is chosen by
        /// matching the local file's MD5 against the logos already known for IlYQNUbRNj.ID,
        /// combined with the ID-in-URL test.
        /// </summary>
        private ComponentEdit[] HighlightsV3(ETagType tagType, List<long> componentIDs)
        {
            try
            {
                Command cmd = ComponentHighlightsEditor.Select(Ohp9RBiS79);
                cmd.WhereBuilder = ComponentHighlightsEditor.ComponentID == componentIDs.ToArray();
                DataReader dr = cmd.ExecuteDataReader(this.IlYQNUbRNj);
                List<ComponentEdit> comps = new List<ComponentEdit>();
                foreach (DataReaderItem drItem in dr.Read())
                {
                    ComponentEdit comp = new ComponentEdit();
                    comp.ComponentId = (long)drItem[HuiChuan.ComponentList.ComponentId];
                    Component_SingleGraph data = new Component_SingleGraph();
                    // Stays 0 unless a logo with a matching MD5 is found below.
                    long logoId = 0;
                    string imageUrl = (string)drItem[HuiChuan.ComponentHighlightsEditor.ImageUrl];
                    MFileItem imageFile = BIdea.GetImageFileItem(this.IlYQNUbRNj.ID, imageUrl);
                    // The logo list is fetched again for every row read.
                    List<ImageFileInfo> imageInfos = BIdea.GetIdeaLogos(this.IlYQNUbRNj.ID);
                    bool findLogo = false;
                    // findLogo is overwritten on each pass, so after the loop it is true only when
                    // the break was reached. An empty list leaves it false and forces an upload.
                    // Example: logos with MD5s A and B, checked against a file with MD5 B, set
                    // logoId to B's Id and stop the loop.
                    foreach (ImageFileInfo info in imageInfos)
                    {
                        findLogo = info.Md5 == imageFile.FileMd5;
                        if (findLogo)
                        {
                            logoId = info.Id;
                            break;
                        }
                    }
                    if (!findLogo)
                    {
                        // Without a matching logo, the file is uploaded through
                        // Material.UploadLogo and the returned FileUrl becomes the image URL.
                        Return<MFileInfo> ret = QuaveNor.Feed.Lanmenia.Material.UploadLogo(this.IlYQNUbRNj.ID, imageFile.FileFullFile);
                        data.c_image_url = ret.Data.FileUrl;
                    }
                    // This runs in both cases. When no logo matched, logoId is still 0 and the
                    // fetched logo is not used for the URL.
                    McLogo logo = BIdea.GetIdeaLogoDatas(this.IlYQNUbRNj.ID, logoId);
                    if (findLogo)
                    {
                        // With a matching logo, a stored URL lacking the text of IlYQNUbRNj.ID is
                        // replaced by the logo's LogoUrl; otherwise the stored URL is kept.
                        if (!imageUrl.Contains(this.IlYQNUbRNj.ID.ToString()))
                        {
                            data.c_image_url = logo.LogoUrl;
                        }
                        else
                        {
                            data.c_image_url = (string)drItem[HuiChuan.ComponentHighlightsEditor.ImageUrl];
                        }
                    }

                    // The image ID always comes from the stored ImageID column, whichever URL
                    // branch ran.
                    data.c_image_id = (long)drItem[HuiChuan.ComponentHighlightsEditor.ImageID];
                    comp.ComponentContent = MyJson.SerializeObject(data);
                    comp.ComponentLevel = (int)drItem[HuiChuan.ComponentHighlightsEditor.ComponentLevel];
                    if (comp.ComponentLevel == (int)EComponentLevel.推广单元)
                    {
                        comp.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentHighlightsEditor.ComponentBindings], new long[0]);
                    }
                    if (comp.ComponentLevel == (int)EComponentLevel.创意)
                    {
                        comp.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentHighlightsEditor.ComponentBindings], new long[0]);
                    }
                    comp.Pause = (int)drItem[HuiChuan.ComponentHighlightsEditor.Pause];
                    comps.Add(comp);
                }
                return comps.ToArray();
            }
            catch (Exception ex)
            {
                HuiChuanWindow.g_log_error.Error(HuiChuanWindow.GetLanguage(18454), ex);
                return null;

            }
        }

        /// <summary>
        /// Builds Android app download components. Unlike the sibling methods, it reads the ID from
        /// the editor's own ComponentID column and stamps a fixed style type on each result.
        /// </summary>
        private ComponentEdit[] AndroidAppV3(ETagType tagType, List<long> componentIDs)
        {
            try
            {
                Command cmd = ComponentAndroidAppEditor.Select(yRf9fmSwGF);
                cmd.WhereBuilder = ComponentAndroidAppEditor.ComponentID == componentIDs.ToArray();
                DataReader dr = cmd.ExecuteDataReader(this.IlYQNUbRNj);
                List<ComponentEdit> comps = new List<ComponentEdit>();
                foreach (DataReaderItem drItem in dr.Read())
                {
                    ComponentEdit comp = new ComponentEdit();
                    comp.ComponentId = (long)drItem[HuiChuan.ComponentAndroidAppEditor.ComponentID];
                    Component_SingleAndroidAppDownload data = new Component_SingleAndroidAppDownload();
                    // Channelid is stored as text and converted with 0L given as the default. A
                    // null result or a value of 0 or below counts as no channel.
                    long? channelid = MyConvert.ToLong((string)drItem[HuiChuan.ComponentAndroidAppEditor.Channelid], 0L);
                    // Example: a channel of 15 keeps Apppic as stored and sends "15" as
                    // c_button_id_button_1. A channel of 0 passes Apppic and IlYQNUbRNj.ID through
                    // UploadTemplateManager.ConvertApppic and leaves the button ID null. The &
                    // operator evaluates both sides, but GetValueOrDefault already yields 0 for
                    // null, so the outcome matches &&.
                    if (channelid.GetValueOrDefault() > 0L & channelid != null)
                    {
                        data.c_image_url_button_1 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Apppic];
                    }
                    else
                    {
                        data.c_image_url_button_1 = UploadTemplateManager.ConvertApppic((string)drItem[HuiChuan.ComponentAndroidAppEditor.Apppic], this.IlYQNUbRNj.ID);
                    }

                    data.c_text_text_1 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Desc];

                    data.c_text_text_2 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Tag1];

                    data.c_text_text_3 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Tag2];

                    // The button image ID is always sent as an empty string.
                    data.c_image_id_button_1 = "";
                    data.c_button_id_button_1 = (channelid.GetValueOrDefault() > (long)0 & channelid != null) ? channelid.ToString() : null;

                    // The app's name, package, download URL, version and developer fill the
                    // remaining button and text fields. The privacy and permission addresses
                    // become links 1 and 2.
                    data.c_text_button_1 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Appname];
                    data.c_package_name_button_1 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Apppackagename];
                    data.c_download_url_button_1 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Appdownloadurl];
                    data.c_package_version_button_1 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Appversionname];
                    data.c_text_text_4 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Appdeveloper];

                    data.c_click_url_link_1 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Appprivacy];
                    data.c_click_url_link_2 = (string)drItem[HuiChuan.ComponentAndroidAppEditor.Apppermission];
                    comp.ComponentContent = MyJson.SerializeObject(data);
                    comp.ComponentLevel = (int)drItem[HuiChuan.ComponentAndroidAppEditor.ComponentLevel];
                    if (comp.ComponentLevel == (int)EComponentLevel.推广单元)
                    {
                        comp.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentAndroidAppEditor.ComponentBindings], new long[0]);
                    }
                    if (comp.ComponentLevel == (int)EComponentLevel.创意)
                    {
                        comp.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentAndroidAppEditor.ComponentBindings], new long[0]);
                    }
                    comp.Pause = (int)drItem[HuiChuan.ComponentAndroidAppEditor.Pause];
                    // Every row from this query is tagged as 纯android应用下载; no style column is
                    // read.
                    comp.StyleType = (int)EUniStyleType.纯android应用下载;
                    comps.Add(comp);
                }
                return comps.ToArray();
            }
            catch (Exception ex)
            {
                HuiChuanWindow.g_log_error.Error(HuiChuanWindow.GetLanguage(18526), ex);
                return null;
            }
        }
        /// <summary>
        /// Builds short label components. Label, text and target URL map directly onto a
        /// Component_LabelText, with no file lookup or upload, so failures can come only from the
        /// query, the casts or the JSON steps.
        /// </summary>
        private ComponentEdit[] ShortLabelV3(ETagType tagType, List<long> componentIDs)
        {
            try
            {
                Command cmd = ComponentShortLabelEditor.Select(UiX9pnneof);
                cmd.WhereBuilder = ComponentShortLabelEditor.ComponentID == componentIDs.ToArray();
                DataReader dr = cmd.ExecuteDataReader(this.IlYQNUbRNj);
                List<ComponentEdit> comps = new List<ComponentEdit>();
                foreach (DataReaderItem drItem in dr.Read())
                {
                    ComponentEdit comp = new ComponentEdit();
                    comp.ComponentId = (long)drItem[HuiChuan.ComponentList.ComponentId];
                    Component_LabelText data = new Component_LabelText();
                    // Label goes to text 1, free text to text 2, and the target URL to link 1.
                    data.c_text_text_1 = (string)drItem[HuiChuan.ComponentShortLabelEditor.Label];
                    data.c_text_text_2 = (string)drItem[HuiChuan.ComponentShortLabelEditor.Text];
                    data.c_click_url_link_1 = (string)drItem[HuiChuan.ComponentShortLabelEditor.TargetUrl];
                    comp.ComponentContent = MyJson.SerializeObject(data);
                    comp.ComponentLevel = (int)drItem[HuiChuan.ComponentShortLabelEditor.ComponentLevel];
                    if (comp.ComponentLevel == (int)EComponentLevel.推广单元)
                    {
                        comp.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentShortLabelEditor.ComponentBindings], new long[0]);
                    }
                    if (comp.ComponentLevel == (int)EComponentLevel.创意)
                    {
                        comp.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentShortLabelEditor.ComponentBindings], new long[0]);
                    }
                    comp.Pause = (int)drItem[HuiChuan.ComponentShortLabelEditor.Pause];
                    comps.Add(comp);
                }
                return comps.ToArray();
            }
            catch (Exception ex)
            {
                HuiChuanWindow.g_log_error.Error((HuiChuanWindow.GetLanguage(18156)), ex);
                return null;
            }
        }

        /// <summary>
        /// Builds search big-picture components as single-graph payloads with one image slot, using
        /// the same ID-in-URL test as the three-picture method.
        /// </summary>
        private ComponentEdit[] SearchBigPicEditorV3(ETagType tagType, List<long> componentIDs)
        {
            try
            {
                Command cmd = ComponentSearchBigPicEditor.Select(JLA9B98GDD);
                cmd.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == componentIDs.ToArray();
                DataReader dr = cmd.ExecuteDataReader(this.IlYQNUbRNj);
                List<ComponentEdit> comps = new List<ComponentEdit>();
                foreach (DataReaderItem drItem in dr.Read())
                {
                    ComponentEdit comp = new ComponentEdit();
                    comp.ComponentId = (long)drItem[HuiChuan.ComponentList.ComponentId];
                    Component_SingleGraph data = new Component_SingleGraph();
                    string imageUrl = (string)drItem[HuiChuan.ComponentSearchBigPicEditor.ImageUrl];
                    MFileItem imageFile = BIdea.GetImageFileItem(this.IlYQNUbRNj.ID, imageUrl);
                    // Example: with IlYQNUbRNj.ID 12345, a stored path without "12345" is uploaded
                    // and the first result's HcImageUrl is used. Unlike the three-picture method,
                    // the upload's Id is not read here.
                    if (!imageUrl.Contains(this.IlYQNUbRNj.ID.ToString()))
                    {
                        ReturnArray<UploadImage> ret = BIdea.UploadImageInfo(this.IlYQNUbRNj.ID, imageFile.FileFullFile);
                        data.c_image_url = ret.Datas[0].HcImageUrl;
                    }
                    else
                    {
                        data.c_image_url = (string)drItem[HuiChuan.ComponentSearchBigPicEditor.ImageUrl];
                    }
                    // c_image_id is taken from the stored ImageID column even when an upload has
                    // just replaced the URL.
                    data.c_image_id = (long)drItem[HuiChuan.ComponentSearchBigPicEditor.ImageID];
                    comp.ComponentContent = MyJson.SerializeObject(data);
                    comp.ComponentLevel = (int)drItem[HuiChuan.ComponentSearchBigPicEditor.ComponentLevel];
                    if (comp.ComponentLevel == (int)EComponentLevel.推广单元)
                    {
                        comp.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentSearchBigPicEditor.ComponentBindings], new long[0]);
                    }
                    if (comp.ComponentLevel == (int)EComponentLevel.创意)
                    {
                        comp.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentSearchBigPicEditor.ComponentBindings], new long[0]);
                    }
                    comp.Pause = (int)drItem[HuiChuan.ComponentSearchBigPicEditor.Pause];
                    comps.Add(comp);
                }
                return comps.ToArray();
            }
            catch (Exception ex)
            {
                HuiChuanWindow.g_log_error.Error((HuiChuanWindow.GetLanguage(18228)), ex);
                return null;
            }
        }

        /// <summary>
        /// Follows the same steps as SearchBigPicEditorV3, but reads from the single-picture editor
        /// columns and logs failures with its own message index.
        /// </summary>
        private ComponentEdit[] SinglePicEditorV3(ETagType tagType, List<long> componentIDs)
        {
            try
            {
                Command cmd = ComponentSinglePicEditor.Select(SOi9IWmPfw);
                cmd.WhereBuilder = ComponentSinglePicEditor.ComponentID == componentIDs.ToArray();
                DataReader dr = cmd.ExecuteDataReader(this.IlYQNUbRNj);
                List<ComponentEdit> comps = new List<ComponentEdit>();
                foreach (DataReaderItem drItem in dr.Read())
                {
                    ComponentEdit comp = new ComponentEdit();
                    comp.ComponentId = (long)drItem[HuiChuan.ComponentList.ComponentId];
                    Component_SingleGraph data = new Component_SingleGraph();
                    string imageUrl = (string)drItem[HuiChuan.ComponentSinglePicEditor.ImageUrl];
                    MFileItem imageFile = BIdea.GetImageFileItem(this.IlYQNUbRNj.ID, imageUrl);
                    // When the ID text is missing from the stored URL, the file is uploaded, and
                    // only the URL of the first upload result replaces the stored one; the image
                    // ID still comes from the row.
                    if (!imageUrl.Contains(this.IlYQNUbRNj.ID.ToString()))
                    {
                        ReturnArray<UploadImage> ret = BIdea.UploadImageInfo(this.IlYQNUbRNj.ID, imageFile.FileFullFile);
                        data.c_image_url = ret.Datas[0].HcImageUrl;
                    }
                    else
                    {
                        data.c_image_url = (string)drItem[HuiChuan.ComponentSinglePicEditor.ImageUrl];
                    }
                    data.c_image_id = (long)drItem[HuiChuan.ComponentSinglePicEditor.ImageID];
                    comp.ComponentContent = MyJson.SerializeObject(data);
                    comp.ComponentLevel = (int)drItem[HuiChuan.ComponentSinglePicEditor.ComponentLevel];
                    if (comp.ComponentLevel == (int)EComponentLevel.推广单元)
                    {
                        comp.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentSinglePicEditor.ComponentBindings], new long[0]);
                    }
                    if (comp.ComponentLevel == (int)EComponentLevel.创意)
                    {
                        comp.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)drItem[HuiChuan.ComponentSinglePicEditor.ComponentBindings], new long[0]);
                    }
                    comp.Pause = (int)drItem[HuiChuan.ComponentSinglePicEditor.Pause];
                    comps.Add(comp);
                }
                return comps.ToArray();
            }
            catch (Exception ex)
            {
                HuiChuanWindow.g_log_error.Error((HuiChuanWindow.GetLanguage(18304)), ex);
                return null;
            }
        }
    }
}
