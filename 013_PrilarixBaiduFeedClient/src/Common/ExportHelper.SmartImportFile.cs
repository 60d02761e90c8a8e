/*
 * Imports creative rows from a CSV file and pushes each one to the remote feed API, and also
 * provides a helper that uploads an image by URL and fetches a cropped copy. SmartImport parses
 * every row into an MFastAdd with CsvHelper. Then, inside a progress animation, it turns each row
 * into a plan edit (ToPlanEdit) and a group edit (ToGroupEdit, which takes the plan's id). It
 * either updates an existing feed item or creates a new one, writes the item's raw content
 * according to the row's rawtype, and starts delayed background calls for extra image lists and
 * app info. A successful row that names a page template to copy then gets up to 20 template
 * copies. The static API client set from a row's credentials stays in effect for the rows after
 * it, so row order matters.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl.Tools;
using Prilarix.Login.V3;
using QuaveNor;
using QuaveNor.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Model;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using IO = System.IO;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BApi = QuaveNor.Feed.Baidu.BaseApi;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;
using AudienceType = QuaveNor.Baidu.Feed.Model.AudienceType;
using ImageCropEdit = QuaveNor.Baidu.Feed.Model.ImageCropEdit;
using OCPCType = QuaveNor.Baidu.Feed.Model.OCPCType;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        /// <summary>
        /// Uploads the image at oShortUrl as an aWidth by aHeight crop and downloads the resulting
        /// image to a local file. Returns the smart-cropped URL of the upload, or null when the
        /// upload reports failures or when the download neither succeeds nor leaves a file behind.
        /// </summary>
        private static string SaveBase64FileShortUrl(long aAccountId, int aWidth, int aHeight, string oShortUrl, int aToBitmapImage = -1)
        {
            string file = null;
            // A fresh id serves both as the uploaded image's Desc and as the local file name, so
            // each call writes to its own file.
            var desc = MyGuid.NewGuid();
            // The extension is the text after the last dot, e.g. "pic/a.b.png" yields "png"; a URL
            // without any dot yields the whole string.
            string type = oShortUrl.Split('.')[oShortUrl.Split('.').Length - 1];
            var resReturn = QuaveNor.Baidu.Feed.Image.Add(aAccountId,
                new ImageCropEdit()
                {
                    SrcUrl = oShortUrl,
                    Width = aWidth,
                    Height = aHeight,
                    Desc = desc
                });
            // A null Fails is treated as success; any reported failure returns null without
            // downloading anything.
            if (resReturn.Fails == null)
            {
                // The file is placed in the download material directory and named
                // "<id>.bos.<extension>", e.g. "<id>.bos.png".
                file = IO.Path.Combine(QuaveNor.Config.GetDownMaterialFilePath("Prilarix.Baidu.Feed.Client.WebApis"), desc + ".bos." + type);
                var sdk = QuaveNor.MyRequest.GetDown(new Prilarix.Common.Progress(resReturn.Data.Url), resReturn.Data.Url, Encoding.UTF8, file);
                // An existing file counts as success even when the reported download state is not
                // Success.
                if (sdk == Prilarix.Common.ProgressState.Success || IO.File.Exists(file))
                {
                    List<string> details = new List<string>();
                    details.Add(MaterialHelper.GetDetailsOf(file, 1));
                    bool flag = true;
                    if (flag)
                    {
                        // The upload's URL is replaced by the smart-crop result; aToBitmapImage
                        // defaults to -1 and is passed through unchanged.
                        resReturn.Data.Url = MaterialStyleHelper.SmartCropImage(aAccountId, resReturn.Data.Url, aToBitmapImage);
                    }
                    return resReturn.Data.Url;
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        #region 批量上传

        /// <summary>
        /// 智能导入
        /// </summary>
        public static MImportResult SmartImport(String aFilePath)
        {
            // The same result instance is returned on every exit path, including the early returns
            // after an open or parse failure.
            var result = new MImportResult();
            StreamReader sr = null;
            try
            {
                // The text is decoded with Encoding.Default unless the file starts with a byte
                // order mark, which StreamReader then follows instead.
                sr = new StreamReader(aFilePath, Encoding.Default);
            }
            catch (Exception ex)
            {
                sr?.Close();
                // A file that cannot be opened, such as a missing path, is logged and reported in
                // a message box, and the import ends with no rows processed.
                MyLog.Current.Error("MFastAdd.SmartImport", ex);
                JwMessageBox.Show(ex.Message, "抱歉，请以csv格式去保存创意料据");
                return result;
            }
            CsvReader csv = null;
            List<MFastAdd> items = new List<MFastAdd>();
            try
            {
                // CsvHelper needs Read followed by ReadHeader before any data rows. The first line
                // becomes the header, and each later row is handed to the MFastAdd constructor as
                // the reader positioned on that row.
                csv = new CsvReader(sr, CultureInfo.InvariantCulture, false);
                csv.Read();
                csv.ReadHeader();
                while (csv.Read())
                {
                    items.Add(new MFastAdd(csv));
                }
                // After parsing, the first data row is dropped only when its AccountId is
                // positive. With no rows, or a first row whose AccountId is zero or less, the list
                // is kept as is.
                if (items.Count > 0 && items[0].AccountId > 0)
                {
                    items.RemoveAt(0);
                }
            }
            catch (Exception ex)
            {
                // Any parse error, for example from a malformed row, aborts the whole import
                // before any row is sent, so no partial set of rows is processed.
                MyLog.Current.Error("MFastAdd.SmartImport", ex);
                JwMessageBox.Show("创意解析异常，请删除表格里的批注与无关紧要的标注再上传", "提示");
                return result;
            }
            finally
            {
                // The finally closes the stream on both the success path and the parse-failure
                // path.
                sr?.Close();
            }
            // Error logs go to a QueryErrorLogat folder under the application base directory,
            // which is created on first use.
            string errpath = IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"QueryErrorLogat");
            if (!IO.Directory.Exists(errpath))
            {
                IO.Directory.CreateDirectory(errpath);
            }
            // The timestamp runs from the year down to seven fractional-second digits, so two
            // imports in the same second still get different names. The path is passed as the
            // first argument of each failed row's error log call.
            errpath = IO.Path.Combine(errpath, "MFastAdd.SmartImport_" + DateTime.Now.ToString("yyyyMMddHHmmssfffffff") + ".txt");

            try
            {
                // Rows are processed one at a time inside the animation's callback, which updates
                // the label before each row; the page template cache is refreshed once, after the
                // loop.
                AProgress.ShowAnimation(AProgress.ShowAnimations.ShowAnimationArgs.GEOMETRYANIMATION, "机器人正在调试创意...", (aProgress) =>
                {
                    foreach (var item in items)
                    {
                        aProgress.LabelContent = "调试创意[" + item.feedname + (item.ItemId > 0 ? "(" + item.ItemId + ")" : "") + "]...";
                        // A ModuleSite that is not a number becomes 0, and the module name is
                        // looked up only for a positive id.
                        var modid = Prilarix.Common.MyConvert.ToLong(item.ModuleSite, 0);
                        var modname = modid > 0 ? ModuleItemHelper.GetMTempNameById(item.AccountId, modid, EMTempType.Feed) : "";

                        // The plan is built first because ToGroupEdit copies its PlanId. Both
                        // calls run outside the per-row try, so an exception from them is not
                        // recorded on the row's Result.
                        item.campaign = ToPlanEdit(item.AccountId, item.item);
                        item.group = ToGroupEdit(item.AccountId, item.campaign, item, SettingManager.ModuleSitePageItem);

                        // The shared API client is replaced only when the row carries a host name,
                        // session and bduss and the host name matches a configured host. The
                        // static assignment persists, so later rows without credentials use
                        // whichever host the last such row set.
                        if (!string.IsNullOrWhiteSpace(item.feedhostname) && !string.IsNullOrWhiteSpace(item.session) && !string.IsNullOrWhiteSpace(item.bduss))
                        {
                            var host = SettingManager.BaiduFeedHosts.FirstOrDefault(m => m.Name.Equals(item.feedhostname));
                            if (host != null)
                            {
                                BApi.Current = new BApi(host);
                                BApi.Current.setToken(item.hostname, item.session, item.bduss);
                            }
                        }
                        // flag records whether the row's synchronous steps all succeeded; the
                        // template copy loop runs only when it is still true.
                        var flag = true;
                        try
                        {
                            var all = new ModuleFeed();
                            all.group = item.group;
                            all.campaign = item.campaign;
                            all.ItemId = 0;
                            all.AccountId = item.AccountId;
                            all.rawtype = EModuleRawType.title.GetValue();
                            // feedtype is 2 when the row names a positive package id and 1
                            // otherwise.
                            all.feedtype = item.pkgId > 0 ? 2 : 1;
                            all.presentstyle = item.presentstyle;
                            all.feedpersonas = 1;
                            all.materialtype = EModuleFeedMaterialType.FeedSigleGraph.GetValue();
                            all.smartimport = 1;
                            all.createtype = (int)ECreateType.MaterialList;
                            all.related_feed_id = item.related_feed_id;
                            all.operate_pkg_id = item.pkgId;

                            // A positive ItemId means an existing item. Its fields are filled in
                            // but no Add call is made, and the raw content below is written to
                            // that id.
                            if (item.ItemId > 0)
                            {
                                all.ItemId = item.ItemId;
                                all.feedname = item.feedname;
                                // Rows whose group has no positive PlanId are skipped with a
                                // continue, leaving Status and Result untouched. A null group from
                                // ToGroupEdit throws here instead and is recorded by the catch
                                // below.
                                if (all.group.PlanId == null || all.group.PlanId <= 0)
                                {
                                    continue;
                                }
                                //根据计划id与模板名字取模板id
                                if (!string.IsNullOrEmpty(item.PageTemplateName))
                                {
                                    // A template name that resolves to 0 is logged and the row is
                                    // skipped. A name takes precedence over a numeric
                                    // PageTemplateId, which is used only when no name is given.
                                    long tempId = ModuleItemHelper.GetMTempIdByName(item.AccountId, item.PageTemplateName);
                                    if (tempId == 0)
                                    {
                                        MyLog.Current.Error("MFastAdd.SmartImport...", $"找不到startTemplateName模板->{item.PageTemplateName},计划Id=>{all.group.PlanId}");
                                        continue;
                                    }
                                    all.PageTemplateId = tempId;
                                }
                                else if (item.PageTemplateId > 0)
                                {
                                    all.PageTemplateId = item.PageTemplateId;
                                }

                                all.CopyPageTemplateId = item.CopyPageTemplateId;
                                all.Urls = item.lplink;
                                all.PageType = (int)EPageType.C;
                            }
                            else
                            {
                                // New items are named "<feedname>-<FeedId>", e.g. "Spring-12" for
                                // feedname "Spring" and FeedId 12.
                                all.feedname = item.feedname + "-" + item.FeedId;
                                // Creation needs a positive GroupId, which ToGroupEdit sets only
                                // when a group of that name already exists; otherwise the row is
                                // skipped without a status.
                                if (all.group.GroupId == null || all.group.GroupId <= 0)
                                {
                                    continue;
                                }
                                long ptempId = 0;
                                // The template id is looked up by the module name resolved from
                                // ModuleSite, and only when the row's Modname is set and modid is
                                // positive. A lookup result of 0 skips the row; when the lookup is
                                // not made, ModleId stays 0.
                                if (!string.IsNullOrEmpty(item.Modname) && modid > 0)
                                {
                                    modname = modname == null ? "" : modname;
                                    long tempId = ModuleItemHelper.GetMTempIdByName(item.AccountId, modname);
                                    if (tempId == 0)//根据模块名称与模块id判断 是否是模块不是模板
                                    {
                                        MyLog.Current.Error("MFastAdd.SmartImport...", $"找不到模板->{modname}");
                                        continue;
                                    }

                                    ptempId = tempId;
                                }
                                all.presentstyle = item.presentstyle;

                                // ModuleStyle stays unset when modstyletxt is blank.
                                if (!string.IsNullOrWhiteSpace(item.modstyletxt))
                                {
                                    all.ModuleStyle = item.modstyletxt.ToModuleStyle();
                                }

                                all.ModleId = ptempId;
                                var retn = SDKFeedHelper.AllApi.Add(item.AccountId, all);
                                // If Add returns no data, the row is recorded as failed and the
                                // raw-content calls below are not made.
                                if (retn.Data == null)
                                {
                                    throw new InvalidOperationException("创意添加失败");
                                }
                                // The new item's FeedId replaces the 0 set above, so every call
                                // from here on targets the created item.
                                all.ItemId = retn.Data.FeedId;
                            }

                            // The raw-content call depends on rawtype. A rawtype that matches no
                            // case gets no raw-content call, but the row can still be marked
                            // published.
                            switch (item.rawtype)
                            {
                                case "图集":
                                case "多图组图":
                                case "虚拟直播":
                                    {
                                        // The three multi-image types share one block. apcValue is
                                        // read from apcValue, except for 多图组图, which reads it from
                                        // type with a default of 1. Each type sets a different raw
                                        // category mode before the images are written.
                                        int apcValue = Prilarix.Common.MyConvert.ToInt(item.apcValue);
                                        if (item.rawtype.Equals("多图组图"))
                                        {
                                            apcValue = Prilarix.Common.MyConvert.ToInt(item.type, 1);
                                            SDKFeedHelper.ChangeRawcatemode(item.AccountId, all.ItemId, (long)EFeedType.MaterialUnit, apcValue);
                                        }
                                        else if (item.rawtype.Equals("图集"))
                                        {
                                            apcValue = Prilarix.Common.MyConvert.ToInt(item.apcValue);
                                            SDKFeedHelper.ChangeRawcatemode(item.AccountId, all.ItemId, (long)EFeedType.ContinuousSlide, apcValue);
                                        }
                                        else if (item.rawtype.Equals("虚拟直播"))
                                        {
                                            SDKFeedHelper.ChangeRawcatemode(item.AccountId, all.ItemId, (long)EFeedType.LiveBGPlayer, apcValue);
                                        }

                                        // Images go through DuplicateProcess only for 多图组图 with
                                        // apcValue 98, and only the non-blank slots; in every
                                        // other case the slots are sent as given.
                                        if (!string.IsNullOrWhiteSpace(item.imga) && item.rawtype.Equals("多图组图") && apcValue == 98)//批量导入图片去重
                                        {
                                            item.imga = BaiuBceHelper.DuplicateProcess(all.AccountId, item.imga);
                                        }
                                        if (!string.IsNullOrWhiteSpace(item.imgb) && item.rawtype.Equals("多图组图") && apcValue == 98)
                                        {
                                            item.imgb = BaiuBceHelper.DuplicateProcess(all.AccountId, item.imgb);
                                        }
                                        if (!string.IsNullOrWhiteSpace(item.imgc) && item.rawtype.Equals("多图组图") && apcValue == 98)
                                        {
                                            item.imgc = BaiuBceHelper.DuplicateProcess(all.AccountId, item.imgc);
                                        }
                                        if (!string.IsNullOrWhiteSpace(item.imgd) && item.rawtype.Equals("多图组图") && apcValue == 98)
                                        {
                                            item.imgd = BaiuBceHelper.DuplicateProcess(all.AccountId, item.imgd);
                                        }
                                        if (!string.IsNullOrWhiteSpace(item.imge) && item.rawtype.Equals("多图组图") && apcValue == 98)
                                        {
                                            item.imge = BaiuBceHelper.DuplicateProcess(all.AccountId, item.imge);
                                        }
                                        if (!string.IsNullOrWhiteSpace(item.imgf) && item.rawtype.Equals("多图组图") && apcValue == 98)
                                        {
                                            item.imgf = BaiuBceHelper.DuplicateProcess(all.AccountId, item.imgf);
                                        }

                                        // The image list always holds six entries in the order
                                        // imga to imgf, blank ones included.
                                        SDKFeedHelper.ChangeRawentityinfo(item.AccountId,
                                        new QuaveNor.Feed.Baidu.Model.RawEntityinfo()
                                        {
                                            Feedid = all.ItemId,
                                            Ext0 = new QuaveNor.Feed.Baidu.Model.Ext001()
                                            {
                                                Img = new List<QuaveNor.Feed.Baidu.Model.Image4Types>(){
                                new QuaveNor.Feed.Baidu.Model.Image4Types(){ Url=item.imga},
                                new QuaveNor.Feed.Baidu.Model.Image4Types(){ Url=item.imgb},
                                new QuaveNor.Feed.Baidu.Model.Image4Types(){ Url=item.imgc},
                                new QuaveNor.Feed.Baidu.Model.Image4Types(){ Url=item.imgd},
                                new QuaveNor.Feed.Baidu.Model.Image4Types(){ Url=item.imge},
                                new QuaveNor.Feed.Baidu.Model.Image4Types(){ Url=item.imgf}
                            }
                                            }
                                        });
                                    }
                                    break;
                                case "纯文本":
                                    {
                                        // Plain text gets an empty Ext001 with no images.
                                        SDKFeedHelper.ChangeRawentityinfo(item.AccountId,
                                        new QuaveNor.Feed.Baidu.Model.RawEntityinfo()
                                        {
                                            Feedid = all.ItemId,
                                            Ext0 = new QuaveNor.Feed.Baidu.Model.Ext001()
                                        });
                                    }
                                    break;
                                case "专题图":
                                case "头条小图":
                                case "三小图":
                                case "大图":
                                case "三图片":
                                    {
                                        var ext001 = new QuaveNor.Feed.Baidu.Model.Ext001();
                                        // The inner checks compare Type, not rawtype, against the
                                        // enum descriptions. Subject images get a list with
                                        // capacity 4 that holds one image, whose short and long
                                        // URLs copy ImgUrl and lplink.
                                        if (item.Type.Equals(EModuleRawType.subject.GetDescription()))
                                        {
                                            ext001.Img = new List<QuaveNor.Feed.Baidu.Model.Image4Types>(4);
                                            ext001.Img.Add(new QuaveNor.Feed.Baidu.Model.Image4Types()
                                            {
                                                Url = item.ImgUrl,
                                                LinkUrl = item.lplink,
                                                DSP = "",
                                                ShortUrl = item.ImgUrl,
                                                LongUrl = item.lplink,
                                                Title = "",
                                                DisplayFlag = 1
                                            });
                                            SDKFeedHelper.ChangeRawimage(item.AccountId,
                                                new QuaveNor.Feed.Baidu.Model.RawImage()
                                                {
                                                    Feedid = all.ItemId,
                                                    Ext0 = ext001,
                                                    Image = ext001.Img
                                                });
                                        }
                                        else
                                        {
                                            // Each matching Type sets a fixed display area: topics
                                            // or news 131 by 98, threesmall 102 by 76, big 261 by
                                            // 196, and three 151 by 113. A Type that matches none
                                            // of these leaves the area at Ext001's defaults.
                                            if (item.Type.Equals(EModuleRawType.topics.GetDescription()) || item.Type.Equals(EModuleRawType.news.GetDescription()))
                                            {
                                                ext001.Areawidth = 131;
                                                ext001.Areaheight = 98;
                                            }
                                            if (item.Type.Equals(EModuleRawType.threesmall.GetDescription()))
                                            {
                                                ext001.Areawidth = 102;
                                                ext001.Areaheight = 76;
                                            }
                                            if (item.Type.Equals(EModuleRawType.big.GetDescription()))
                                            {
                                                ext001.Areawidth = 261;
                                                ext001.Areaheight = 196;
                                            }
                                            if (item.Type.Equals(EModuleRawType.three.GetDescription()))
                                            {
                                                ext001.Areawidth = 151;
                                                ext001.Areaheight = 113;
                                            }
                                            // The single image carries ImgUrl as both Url and
                                            // ShortUrl and lplink as both LinkUrl and LongUrl,
                                            // with DisplayFlag 1.
                                            ext001.Img = new List<QuaveNor.Feed.Baidu.Model.Image4Types>(1);
                                            ext001.Img.Add(new QuaveNor.Feed.Baidu.Model.Image4Types()
                                            {
                                                Url = item.ImgUrl,
                                                LinkUrl = item.lplink,
                                                DSP = "",
                                                ShortUrl = item.ImgUrl,
                                                LongUrl = item.lplink,
                                                Title = "",
                                                DisplayFlag = 1
                                            });
                                            SDKFeedHelper.ChangeRawimage(item.AccountId,
                                                new QuaveNor.Feed.Baidu.Model.RawImage()
                                                {
                                                    Feedid = all.ItemId,
                                                    Ext0 = ext001,
                                                    Image = ext001.Img
                                                });
                                        }

                                        break;
                                    }
                            }

                            // The list update is sent only when srcUrlList, currIndexList and
                            // verifyList are all set. It runs on a started Task that first waits
                            // 669 milliseconds, and its failures are only logged. The row is
                            // marked published without waiting for it.
                            if (!string.IsNullOrWhiteSpace(item.srcUrlList) && !string.IsNullOrWhiteSpace(item.currIndexList) && !string.IsNullOrWhiteSpace(item.verifyList))
                            {
                                new Task(() =>
                                {
                                    Thread.Sleep(669);
                                    try
                                    {
                                        SDKFeedHelper.ChangeRawentityinfo_dsp(item.AccountId, new QuaveNor.Feed.Baidu.Model.RawEntityinfo()
                                        {
                                            Feedid = all.ItemId,
                                            Ext0 = new QuaveNor.Feed.Baidu.Model.Ext001()
                                            {
                                                Img = new List<QuaveNor.Feed.Baidu.Model.Image4Types>(),
                                                srcUrlList = item.srcUrlList,
                                                currIndexList = item.currIndexList,
                                                verifyList = item.verifyList,
                                            }
                                        });
                                    }
                                    catch (Exception ex)
                                    {
                                        MyLog.Current.Error("SmartImport.imgWaterlist", ex);
                                    }
                                }).Start();
                            }

                            if (item.appinfo != null && !string.IsNullOrWhiteSpace(item.appinfo.AppUrl) && !string.IsNullOrWhiteSpace(item.appinfo.AppName))
                            {
                                // App info is sent only when the row has an app URL and an app
                                // name. The four fields are serialized to JSON, encoded as UTF-8
                                // and then as Base64, and that string is sent with the package
                                // name on a delayed background task like the one above.
                                string appinfo = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new AppinfoType()
                                {
                                    AppUrl = item.appinfo.AppUrl,
                                    AppName = item.appinfo.AppName,
                                    Openurl = item.appinfo.Openurl,
                                    OpentailSource = item.appinfo.OpentailSource,
                                })));
                                new Task(() =>
                                {
                                    Thread.Sleep(669);
                                    try
                                    {
                                        SDKFeedHelper.ChangeFeedappinfo(item.AccountId,
                                                new QuaveNor.Feed.Baidu.Model.FeedappinfoControlc()
                                                {
                                                    FeedId = all.ItemId,
                                                    Packname = item.appinfo.PackageName,
                                                    Appinfo = appinfo
                                                });
                                    }
                                    catch (Exception ex)
                                    {
                                        MyLog.Current.Error("SmartImport.Changefeedappinfo", ex);
                                    }
                                }).Start();
                            }

                            // Published is set only after every synchronous step succeeds. Skipped
                            // rows keep their earlier Status, and failed rows get a Result
                            // instead.
                            item.Status = (int)EBachAddState.Published;
                        }
                        catch (Exception extEx)
                        {
                            // Result keeps the exception text up to its first colon.
                            // Exception.ToString starts with the type name, so the
                            // InvalidOperationException thrown above gives
                            // "System.InvalidOperationException". Text without a colon, or with a
                            // colon at position 0, is kept whole.
                            var idx = extEx.ToString().IndexOf(":");
                            MyLog.Current.Error(errpath, extEx);
                            item.Result = (idx > 0 ? extEx.ToString().Substring(0, idx) : extEx.ToString());
                            flag = false;
                        }

                        // A successful row with a CopyPageTemplateId gets up to 20 copies. The
                        // template tree is fetched again on each pass, and the first failure from
                        // either call is logged and stops the loop.
                        if (flag && item.CopyPageTemplateId > 0)
                        {
                            for (int i = 0; i < 20; i++)
                            {
                                if (i == 0)
                                    aProgress.LabelContent = "调试创意[" + item.feedname + "]完成...";
                                else
                                    aProgress.LabelContent = "非创意消耗品复制已完成" + i + "份...";

                                var pageTemp = SDKFeedHelper.PageApi.GetTemplateTreeInfo(item.CopyPageTemplateId);
                                if (pageTemp.Fails != null)
                                {
                                    MyLog.Current.Error("Export.MaterialHelper", $"{item.CopyPageTemplateId}->{pageTemp.Fails.Desc}");
                                    break;
                                }
                                else
                                {
                                    // Each copy passes ctitle combined with the pass index i,
                                    // which runs from 0 to 19.
                                    var doReturn = SDKFeedHelper.PageApi.CopyATI(item.AccountId, pageTemp.Data.TemplateInfoRelation, item.workingcount, item.titlename, item.ctitle + i);
                                    if (doReturn.Fails != null)
                                    {
                                        MyLog.Current.Error("Export.MaterialHelper", $"{item.CopyPageTemplateId}->{doReturn.Fails.Desc}");
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    ModuleItemHelper.Refresh();//最后视图上传完成 顺便刷新页面模板缓存
                }, null);
                // The usage tracking call is made after ShowAnimation returns, whatever the rows'
                // outcomes.
                TrackingManager.ClickAsync(ETrackCode.XLSX_Import, 1018001, "", "");
            }
            catch (Exception ex)
            {
                // Exceptions from the animation call or the tracking call are logged, and the
                // result is still returned.
                MyLog.Current.Error("MFastAdd.SmartImport", ex);
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Builds the plan edit for a row. PlanId is filled only when a plan with that name already
        /// exists for account a. Subject, app info, budget, budget control type, promotion time
        /// span, schedule and pause state are parsed from the row's text.
        /// </summary>
        private static PlanEdit ToPlanEdit(long a, MImport b)
        {
            var item = b;
            var ret = new PlanEdit();
            ret.PlanName = item.PlanName;
            // A name with no match leaves PlanId unset, which later makes a row for an existing
            // item skip.
            var planid = BPlan.SelectIdByName(a, item.PlanName);
            if (planid > 0)
            {
                ret.PlanId = planid;
            }
            ret.Subject = GetSubjectValue(QuaveNor.EnumHelper.ParesByDesc<ESubject>(item.Subject));
            // App info is built only when AppName is set and the subject is not Milktea. Gamebox
            // looks it up among the account's app types; every other subject wraps AppUrl and
            // AppName directly.
            if (ret.Subject != (int)ESubject.Milktea && !string.IsNullOrEmpty(item.AppName))
            {
                if (ret.Subject == (int)ESubject.Gamebox)
                {
                    List<AppinfoType> appinfoTypes = BApp.GetAppinfoTypes(a);
                    if (appinfoTypes != null)
                    {
                        AppinfoType appinfo = null;
                        // An AppName of the form "name(channel)" is split first and matched on
                        // Appsid and ChannelId; e.g. "abc(12)" gives appi 3, appii 6, the name
                        // "abc" and channel 12. appi must be above 0, so "(12)" alone is not
                        // split.
                        int appi = item.AppName.IndexOf("(");
                        int appii = item.AppName.IndexOf(")");
                        if (appi > 0 && appii > 0 && appi < appii)
                        {
                            string appname = item.AppName.Substring(0, appi);
                            long chid = Prilarix.Common.MyConvert.ToLong(item.AppName.Substring(appi + 1, appii - appi - 1), 0);
                            if (chid > 0)
                                appinfo = appinfoTypes.Find(m => m.Appsid == appname && m.ChannelId == chid);
                        }

                        // Without a channel match, the whole AppName is compared against Appsid or
                        // AppName, so "abc(12)" then only matches an entry whose id or name is
                        // literally "abc(12)".
                        if (appinfo == null)
                            appinfo = appinfoTypes.Find(m => (m.Appsid == item.AppName || m.AppName == item.AppName));
                        if (appinfo != null)
                        {
                            // Openurl becomes "1" when the row's OpenUrl equals the data bound to
                            // EOpenurl.Open, and "不限定" otherwise; it is assigned on the entry
                            // returned by Find.
                            appinfo.Openurl = Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(EOpenurl.Open).Equals(item.OpenUrl) ? "1" : "不限定";
                            ret.Appinfo = appinfo;
                        }
                    }
                }
                else
                {
                    ret.Appinfo = new AppinfoType() { AppUrl = item.AppUrl, AppName = item.AppName };
                }
            }
            // A budget of exactly 无上限 maps to 0; any other text goes through ToNullableDouble.
            ret.Budget = "无上限".Equals(item.Budget) ? 0 : Prilarix.Common.MyConvert.ToNullableDouble(item.Budget);
            ret.Bgtctltype = ParseBgtctltype(item.Bgtctltype);

            // The promotion time text is split into a start and an end, either of which may come
            // back null.
            SplitPromoteTime(item.PromoteTime, out DateTime? dtS, out DateTime? dtE);
            ret.StartTime = dtS;
            ret.EndTime = dtE;
            ret.Schedule = ParseSchedule(item.Schedule);
            ret.Pause = ParsePause(item.PlanPause);
            return ret;
        }

        /// <summary>
        /// Builds the group edit for a row, or returns null when the row has no group name. a is
        /// the account, b is the plan built by ToPlanEdit, c is the row, and d holds the site pages
        /// keyed by page id.
        /// </summary>
        private static GroupEdit ToGroupEdit(long a, PlanEdit b, MFastAdd c, Dictionary<long, ModuleSitePageItem> d)
        {
            var item = c;
            if (string.IsNullOrEmpty(item.groupname))
            {
                return null;
            }
            var ret = new GroupEdit();
            // PlanId is copied only when it is positive; the name lookup below still runs with
            // b.PlanId even when it is unset.
            if (b.PlanId > 0)
            {
                ret.PlanId = b.PlanId;
            }
            ret.GroupName = item.groupname;
            // GroupId is set only when a group of that name exists under the plan, which rows that
            // create new items require.
            var gid = BGroup.SelectIdByName(a, b.PlanId, item.groupname);
            if (gid > 0)
            {
                ret.GroupId = gid;
            }
            ret.Ftypes = item.ftypes.Select(m => m.GetValue()).ToArray();
            ret.DeliveryType = ParseDeliveryType(item.deliverytype);
            ret.Bidtype = ParseBidtype(item.Bidtype);
            // Bid starts at 0 and is replaced from the row only for non-OCPC bidding; OCPC groups
            // use OcpcBid instead.
            ret.Bid = 0;
            ret.Producttypes = new int[0];
            if (ret.Bidtype == (int)EBidType.OCPC)
            {
                ret.Ocpc = new OCPCType();
                // paymode is lower-cased before parsing, and a null paymode passes null.
                ret.Ocpc.PayMode = ParsePayMode(item.paymode?.ToLower());
                if (item.Linktype == ELinkType.Bribevik)
                {
                    // For Bribevik links, a page id in brackets, as in "x(456)", is looked up in d and
                    // its online URL is used. If the brackets are missing, or the id is not in d,
                    // LpUrl stays unset.
                    int lti = item.lplink.IndexOf('(');
                    int ltii = item.lplink.IndexOf(')');
                    if (lti > 0 && ltii > 0 && ltii > lti)
                    {
                        long pageid = Prilarix.Common.MyConvert.ToLong(item.lplink.Substring(lti + 1, ltii - lti - 1), 0);
                        if (d.TryGetValue(pageid, out ModuleSitePageItem xm))
                        {
                            ret.Ocpc.LpUrl = xm.OnlineUrl;
                        }
                    }
                }
                else
                {
                    ret.Ocpc.LpUrl = item.lplink;
                }
                // The conversion type code comes from the targetconvert description. The chosen
                // conversion item is the one whose Key equals productType; it supplies AppTransId,
                // and its Tag's Tag supplies TransFrom, which is 0 when that value is not a
                // number.
                ret.Ocpc.TransType = BaiduFeedEnumManager.GetCodeByDesc(QuaveNor.BaiduFeedEnum.OCPC_API_TYPE, item.targetconvert);
                var drs = FeedLookupHelper.GetOcpcTransItems(a, ret.Ocpc.TransType.GetValueOrDefault());
                if (drs != null && drs.Count > 0)
                {
                    var drss = drs.Find(m => m.Key.Equals(item.productType));
                    if (drss != null)
                    {
                        ret.Ocpc.AppTransId = Prilarix.Common.MyConvert.ToNullableLong(drss.Key);
                        ret.Ocpc.TransFrom = Prilarix.Common.MyConvert.ToInt(((KeyValueItem)drss.Tag).Tag, 0);
                    }
                }
                // IsSkipStageOne is always set to true for OCPC groups.
                ret.Ocpc.IsSkipStageOne = true;
                ret.Ocpc.OcpcBid = Prilarix.Common.MyConvert.ToNullableDouble(item.ocpcbid);
                // MonitorURL is kept only for the Ecommercestore subject.
                ret.Ocpc.MonitorURL = item.Subject == ESubject.Ecommercestore ? item.monitorurl : null;
                ret.Ocpc.OptimizeDeepTrans = ParseOptimizeDeepTrans(item.optimizedeeptrans);
                // The deep conversion type and deep bid are set only when deep optimization parses
                // to true.
                if (ret.Ocpc.OptimizeDeepTrans == true)
                {
                    ret.Ocpc.DeepTransType = BaiduFeedEnumManager.GetCodeByDesc(QuaveNor.BaiduFeedEnum.OCPC_DEEP_TRANS_TYPE, item.deeptranstype);
                    ret.Ocpc.DeepOcpcBid = Prilarix.Common.MyConvert.ToNullableDouble(item.deepocpcbid);
                }
            }
            else
            {
                ret.Bid = Prilarix.Common.MyConvert.ToNullableDouble(item.Bid);
            }

            // A row with an AtpFeedId takes its targeting from that feed and builds no audience.
            // An id that resolves to 0 is stored as -1.
            if (!string.IsNullOrEmpty(item.AtpFeedId))
            {
                ret.AtpFeedId = FeedLookupHelper.SelectFeedId(a, item.AtpFeedId);
                if (ret.AtpFeedId == 0)
                {
                    ret.AtpFeedId = -1;
                }
            }
            else
            {
                ret.Audience = new AudienceType();
                ret.Audience.Region = ParseRegion(item.Region);
                ret.Audience.Age = ParseAge(item.Age, out string customAge);
                ret.Audience.CustomAge = customAge;
                ret.Audience.Sex = ParseSex(item.Sex);
                ret.Audience.LifeStage = ParseLifeStage(item.LifeStage);
                ret.Audience.Education = ParseEducation(item.Education);
                ret.Audience.NewInterests = ParseNewInterests(item.NewInterests);
                ret.Audience.Keywords = ParseKeywords(item.Keywords);
                // KeywordsExtend is set to 1 when more than one keyword was parsed, or when the
                // single keyword is not empty.
                if (ret.Audience.Keywords != null)
                {
                    if (ret.Audience.Keywords.Length > 1 || !string.IsNullOrEmpty(ret.Audience.Keywords[0]))
                    {
                        ret.Audience.KeywordsExtend = 1;
                    }
                }
                ret.Audience.Crowd = ParseCrowd(a, item.Crowd);
                ret.Audience.ExcludeCrowd = ParseCrowd(a, item.ExcludeCrowd);
                ret.Audience.ExcludeTrans = ParseExcludeTrans(item.ExcludeTrans);
                // The filter time applies only to exclusion modes 1 and 4.
                if (ret.Audience.ExcludeTrans == 1 || ret.Audience.ExcludeTrans == 4)
                {
                    ret.Audience.ExcludeTransFilterTime = ParseExcludeTransFilterTime(item.ExcludeTransFilterTime);
                }
                ret.Audience.Device = ParseDevice(item.Device);
                // Device code "1" selects the iOS version, and otherwise "101" selects the Android
                // version; a list holding both codes gets only the iOS version.
                if (ret.Audience.Device != null && ret.Audience.Device.Length > 0)
                {
                    if (ret.Audience.Device.Contains("1"))
                    {
                        ret.Audience.IosVersion = ParseIosVersion(item.Version);
                    }
                    else if (ret.Audience.Device.Contains("101"))
                    {
                        ret.Audience.AndroidVersion = ParseAndroidVersion(item.Version);
                    }
                }
                ret.Audience.App = ParseApp(a, item.App);
                ret.Audience.Net = ParseNetwork(item.Network);
                // AutoExpansion is 1 only for the exact text 是, and 0 for anything else.
                ret.Audience.AutoExpansion = "是".Equals(item.AutoExpansion) ? 1 : 0;
                // A null or empty EshopCrowds means 不限定. Otherwise the text is split on '|', e.g.
                // "a|b" gives two parts, and each part's description is mapped to its code. The
                // exception is a first part of 无上限, which also gives 不限定.
                if (item.EshopCrowds == null || item.EshopCrowds == string.Empty)
                {
                    ret.Audience.Eshopcrowds = new string[] { "不限定" };
                }
                else
                {
                    string[] ShopStrNew = item.EshopCrowds.Split('|');
                    if (ShopStrNew.FirstOrDefault().ToString() == "无上限")
                    {
                        ret.Audience.Eshopcrowds = new string[] { "不限定" };
                    }
                    else
                    {
                        List<string> eshopList = new List<string>();
                        foreach (var itemstr in ShopStrNew)
                        {
                            string item2 = itemstr;
                            eshopList.Add(BaiduFeedEnumManager.GetCodeByDesc(QuaveNor.BaiduFeedEnum.SHOP_PROPERTIES_NEW, item2).ToString());
                        }
                        ret.Audience.Eshopcrowds = eshopList.ToArray();
                    }
                }
            }
            // The group's pause state is parsed from grouppause, separately from the plan's
            // PlanPause.
            ret.Pause = ParsePause(item.grouppause);
            return ret;
        }
    }
}
