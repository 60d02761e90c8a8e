/*
 * Edits individual rows of a copy preview. Each Material_ method takes one NewCopyDataItem, opens
 * a popup prefilled from its TargetValue, and on confirmation writes the chosen value back,
 * updates MatchStatus and its tooltip, and returns the item's TargetValue. Plan and group renames
 * re-run validation on the dependent group and idea text rows held in _DataSource. The conversion
 * and brand editors can push one chosen value onto every row of the same field. Conversion editing
 * reads plan subject and campaign type from the database partition of AccountId, brand editing
 * matches stored 120x120 images or uploads the image for AccountIdXiaolu, and most editors finish
 * by calling EnableSubmit.
 */
using Prilarix.ExControl.Controls;
using Prilarix.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using Prilarix.Data.V3.Ellanix;

using Prilarix.Login.V3;
using Prilarix.Common;

using QuaveNor;
using LogHelper = QuaveNor.LogHelper;


using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Cloud;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

using DataManager = Prilarix.Data.V3.Baidufeed.DataManager;
using EPlatform = Prilarix.Common.EPlatform;
namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    using Convert = System.Convert;
    /// <summary>
    /// 左侧复制区
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Account whose value selects the database index for the plan query in Material_Convert
        /// and is the first account tried when resolving a conversion name.
        /// </summary>
        long AccountId = 0;
        /// <summary>
        /// Account passed to the conversion, brand and image dialogs and services, and the fallback
        /// account when a conversion name is not found under AccountId.
        /// </summary>
        long AccountIdXiaolu = 0;
        private List<long> accountIds;
        /// <summary>
        /// Rows searched by Material_Convert for the edited item's group, matched on the
        /// Group.GroupId column.
        /// </summary>
        private DataReader AccountIdPlanFeed;
        private DataReader AccountIdGroupFeed;
        private DataReader Data_Xiaolu_AccountDataReader;


        private Dictionary<long, IdeaTitleModel> _ideaTitles;
        private Dictionary<long, IdeaLogoModel> _ideaLogos;

        public bool IsFinish = false;
        public bool IsFresh = false;
        /// <summary>
        /// All copy rows; the editors search it by ENewCopyField to re-validate or bulk-update rows
        /// related to the one being edited.
        /// </summary>
        HashSet<NewCopyDataItem> _DataSource = new HashSet<NewCopyDataItem>();
        Result<HashSet<NewCopyDataItem>> _result;
        private bool _isValidAccountId;

        /// <summary>
        /// 复制区主标题修改
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        Interface.INewCopyValue Material_PlanName(NewCopyDataItem a)
        {
            ModuleName name = new ModuleName();
            // Hides the URL checkbox so the dialog offers just the name text.
            name.JwCheckBox_url.Visibility = Visibility.Collapsed;
            name.SetValue(a.TargetValue.Value.ToString());
            // When the dialog is cancelled nothing changes and only EnableSubmit still runs.
            if (ShellWindow.PopupShowDialog("修改计划名", name, System.Windows.Window.GetWindow(this)))
            {
                string PlanName = name.GetValue().Data;
                // The new name is validated before it is stored in the item, while the dependent
                // rows below are validated only after it is stored.
                this.ValidPlanName(PlanName, a);
                a.TargetValue.Value = PlanName;
                // Each group name row is re-validated, and inside that loop every idea title and
                // description row is re-validated too, so with three group rows the idea rows are
                // checked three times.
                foreach (var Nitem in _DataSource.FindAll(i => (i.Filed == ENewCopyField.GroupName)))
                {
                    this.ValidGroupName(Nitem.TargetValue.Value.ToString(), Nitem);
                    foreach (var g in _DataSource.FindAll(i => (i.Filed == ENewCopyField.IdeaTitle || i.Filed == ENewCopyField.IdeaDescription1
                    || i.Filed == ENewCopyField.IdeaDescription2)))
                    {
                        this.ValidIdeaName(g.TargetValue.Value.ToString(), g);
                    }
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }
        /// <summary>
        /// 复制区广告组主修改
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        Interface.INewCopyValue Material_GroupName(NewCopyDataItem a)
        {
            ModuleName name = new ModuleName();
            name.JwCheckBox_url.Visibility = Visibility.Collapsed;
            ///得到赋值控件数据
            name.SetValue(a.TargetValue.Value.ToString());
            if (ShellWindow.PopupShowDialog("修改广告组名", name, System.Windows.Window.GetWindow(this)))
            {
                string GroupName = name.GetValue().Data;
                // Validation of the new group name happens before it is stored; the idea rows
                // below are checked after it is stored.
                this.ValidGroupName(GroupName, a);
                ///将成功后的控件数据赋值
                a.TargetValue.Value = GroupName;
                // Every idea title and both description fields are re-validated after the change;
                // other group rows are not touched.
                foreach (var g in _DataSource.FindAll(i => (i.Filed == ENewCopyField.IdeaTitle || i.Filed == ENewCopyField.IdeaDescription1
                    || i.Filed == ENewCopyField.IdeaDescription2)))
                {
                    this.ValidIdeaName(g.TargetValue.Value.ToString(), g);
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }
        /// <summary>
        /// 复制区咨询转化跟踪修改
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        Interface.INewCopyValue Material_Convert(NewCopyDataItem a)
        {
            try
            {
                // Looks up the item's group row; if none matches, groupData.Data is null and the
                // query below runs with no group filter at all.
                DataReaderItem groupData = AccountIdPlanFeed.Read().Find(r => MyConvert.ToLong(r[Prilarix.Data.V3.BaiduFeed.Group.GroupId], 0) == a.GroupId);
                Command planCommand = Prilarix.Data.V3.BaiduFeed.GroupList.Select(new SqlColumn[] { Prilarix.Data.V3.BaiduFeed.Plan.Subject, Prilarix.Data.V3.BaiduFeed.Plan.CampaignType });
                planCommand.InnerJoin(Prilarix.Data.V3.BaiduFeed.Plan, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.BaiduFeed.GroupList.PlanId, Prilarix.Data.V3.BaiduFeed.Plan.PlanId) });
                if (groupData.Data != null)
                {
                    // The filter compares GroupList.GroupId with the group id read back as a
                    // string from the matched row.
                    planCommand.WhereBuilder = Prilarix.Data.V3.BaiduFeed.GroupList.GroupId == (string)groupData[Prilarix.Data.V3.BaiduFeed.Group.GroupId];
                }
                // The query runs against the database partition chosen from AccountId, not
                // AccountIdXiaolu.
                DataReader planReader = planCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(AccountId));
                // Subject and CampaignType are each taken from the first row of a Read call; an
                // empty result makes First throw, which the catch below logs while the item is
                // still unchanged.
                DataReaderItem planRow = planReader.Read().First();
                int SubjectPlan = (int)planRow[Prilarix.Data.V3.BaiduFeed.Plan.Subject];
                planRow = planReader.Read().First();
                int CampaignType = (int)planRow[Prilarix.Data.V3.BaiduFeed.Plan.CampaignType];
                // If the value is not an OcpcConver this is null, and the next access to its oCPC
                // throws into the catch.
                OcpcConver ocpcTransFeed = (a.TargetValue.Value) as OcpcConver;
                const double wWith = 250;
                ModuleConvert planConvert = new ModuleConvert { Height = wWith };
                planConvert.SetValue(AccountIdXiaolu, (Prilarix.SDKV3.Feed.Baidu.Enum.ESubjectType)SubjectPlan);
                // A non-zero conversion id is preloaded into the dialog with its settings, missing
                // nullable fields defaulting to 0 or false; the campaign type is passed to the
                // dialog only in this case.
                if (ocpcTransFeed.oCPC.AppTransId != 0)
                {
                    KeyValueItem keyValueItem = new KeyValueItem { Key = ocpcTransFeed.oCPC.AppTransId.ToString(), Tag = new ConvertItemModel { AppTransID = ocpcTransFeed.oCPC.AppTransId, TransForm = ocpcTransFeed.oCPC.TransFrom.GetValueOrDefault(), TransType = ocpcTransFeed.oCPC.TransType.GetValueOrDefault(), optimizeDeepTrans = ocpcTransFeed.oCPC.OptimizeDeepTrans ?? false, deepTransType = ocpcTransFeed.oCPC.DeepTransType, deepOcpcBid = ocpcTransFeed.oCPC.DeepOcpcBid ?? 0 } };
                    planConvert.SetCampaignType(CampaignType);
                    planConvert.SetValue(keyValueItem);
                }
                if (ShellWindow.PopupShowDialog("NewCopyDataConvert", planConvert, System.Windows.Window.GetWindow(this)))
                {
                    // A confirmed dialog with no result data, or a GetValue that is not Success,
                    // returns before anything is written and before EnableSubmit runs.
                    if (planConvert.Result.Data == null)
                    {
                        return a.TargetValue;
                    }
                    Result<KeyValueItem> ass = planConvert.GetValue();
                    if (ass.State != ResultState.Success)
                    {
                        return a.TargetValue;
                    }
                    KeyValueItem tt = ass.Data;
                    if (tt != null)
                    {
                        ConvertItemModel Aitems = (ConvertItemModel)tt.Tag;
                        // The id from the dialog key is written into the existing oCPC object
                        // before that object is replaced below; MyConvert.ToLong is given 0 as its
                        // fallback.
                        ocpcTransFeed.oCPC.AppTransId = MyConvert.ToLong(tt.Key, 0);
                        string name = BAdConvert.GetAdConvertName(AccountId,
                            MyConvert.ToLong(ocpcTransFeed.oCPC.AppTransId, 0));
                        if (Aitems != null)
                        {
                            #region 出价
                            ocpcTransFeed.TransName = name;
                            // Both branches rebuild oCPC from the dialog's conversion settings and
                            // keep PayMode, LpUrl, IsSkipStageOne and OcpcLevel from the old
                            // object; only when CampaignType is not 4 are DeepOcpcBid (from the
                            // dialog) and OcpcBid (from the old object) set, so for type 4 a
                            // previous OcpcBid is not copied into the new object.
                            if (CampaignType == 4)
                                ocpcTransFeed.oCPC =
                                    new QuaveNor.Baidu.Feed.Model.OCPCType
                                    {
                                        AppTransId = ocpcTransFeed.oCPC.AppTransId,
                                        DeepTransType = Aitems.deepTransType,
                                        TransFrom = Aitems.TransForm,
                                        OptimizeDeepTrans = Aitems.optimizeDeepTrans,
                                        TransType = Aitems.TransType,
                                        PayMode = ocpcTransFeed.oCPC.PayMode,
                                        LpUrl = ocpcTransFeed.oCPC.LpUrl,
                                        IsSkipStageOne = ocpcTransFeed.oCPC.IsSkipStageOne,
                                        OcpcLevel = ocpcTransFeed.oCPC.OcpcLevel
                                    };
                            else
                                ocpcTransFeed.oCPC =
                                    new QuaveNor.Baidu.Feed.Model.OCPCType
                                    {
                                        AppTransId = ocpcTransFeed.oCPC.AppTransId,
                                        DeepTransType = Aitems.deepTransType,
                                        TransFrom = Aitems.TransForm,
                                        OptimizeDeepTrans = Aitems.optimizeDeepTrans,
                                        TransType = Aitems.TransType,
                                        PayMode = ocpcTransFeed.oCPC.PayMode,
                                        LpUrl = ocpcTransFeed.oCPC.LpUrl,
                                        IsSkipStageOne = ocpcTransFeed.oCPC.IsSkipStageOne,
                                        OcpcLevel = ocpcTransFeed.oCPC.OcpcLevel,
                                        DeepOcpcBid = Aitems.deepOcpcBid,
                                        OcpcBid = ocpcTransFeed.oCPC.OcpcBid
                                    };
                            #endregion
                            // If the name lookup under AccountId gave null, the lookup is repeated
                            // under AccountIdXiaolu.
                            if (ocpcTransFeed.TransName == null)
                                ocpcTransFeed.TransName = BAdConvert.GetAdConvertName(AccountIdXiaolu,
                                    MyConvert.ToLong(ocpcTransFeed.oCPC.AppTransId, 0));
                            a.TargetValue.Value = ocpcTransFeed;
                            a.MatchStatus = ENewCopyMatchStatus.Success;
                            a.MatchStatusToolTip = "数据传入正常";
                        }
                        // Applies the conversion to all conversion rows; nothing is propagated
                        // when the dialog returned no ConvertItemModel in its Tag.
                        if (planConvert.JwCheckBox_ocpc.IsChecked == true)
                        {
                            IList<NewCopyDataItem> dsConvert = this.GetDataSourceByField(ENewCopyField.Convert);
                            foreach (NewCopyDataItem item in dsConvert)
                            {
                                if (item != null && Aitems != null)
                                {
                                    // Each row's own plan subject selects the conversion list it
                                    // is checked against, so a row whose subject list lacks this
                                    // conversion id does not receive the new value.
                                    int itemPL = GetPlanSusject(item);
                                    ///判断修改的资源资源ID是否存在
                                    DataReaderItem data = BGroup.GetConvDataSource(
                                        accountId: AccountIdXiaolu, eSubject: (Prilarix.SDKV3.Feed.Baidu.Enum.ESubjectType)itemPL).Read().
                                        Find(r =>
                                                     (string)r["AppSubObjId"] ==
                                                     Convert.ToString(ocpcTransFeed.oCPC.AppTransId));
                                    if (data.Data != null)
                                    {
                                        item.TargetValue.Value = ocpcTransFeed;
                                        item.MatchStatus = ENewCopyMatchStatus.Success;
                                        item.MatchStatusToolTip = "数据传入正常";
                                    }
                                    else
                                    {
                                        // A row without the conversion keeps its old value; its
                                        // status becomes Success unless it is already Fail or
                                        // Warn, and its tooltip is replaced in either case.
                                        if (item.MatchStatus != ENewCopyMatchStatus.Fail && item.MatchStatus != ENewCopyMatchStatus.Warn)
                                            item.MatchStatus = ENewCopyMatchStatus.Success;
                                        item.MatchStatusToolTip = "开通产品未导入，请先开通服务";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the dialog returns no item the conversion id is cleared, and the
                        // item, now without a conversion id, is marked Fail.
                        ocpcTransFeed.oCPC.AppTransId = 0;
                        a.MatchStatus = ENewCopyMatchStatus.Fail;
                        a.MatchStatusToolTip = "开通产品不能为空";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged; changes made before it stay in place, and
                // EnableSubmit still runs after it.
                LogHelper.Error("ModuleNewCopy.Material_Convert", ex);
            }
            EnableSubmit();
            return a.TargetValue;
        }
        /// <summary>
        /// Reports every item as editable; the argument is not read.
        /// </summary>
        private bool IsEditable(NewCopyDataItem a)
        {
            return true;
        }
        /// <summary>
        /// 复制区修改APP推广
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        Interface.INewCopyValue Material_AppDownload(NewCopyDataItem a)
        {
            // The app dialog is shown with only the app group visible and in app-name mode.
            ModuleAndriodIOSApps moduleIOSApp = new ModuleAndriodIOSApps(false);
            moduleIOSApp.JwGroupBox_apps.Visibility = Visibility.Visible;
            moduleIOSApp.JwGroupBox_Opts.Visibility = Visibility.Collapsed;
            moduleIOSApp.JwGroupBox_urls.Visibility = Visibility.Collapsed;
            moduleIOSApp.JwTextBox_apps.Text = a.TargetValue.Value.ToString();
            moduleIOSApp.SetIsAppNameUrl(true);
            if (ShellWindow.PopupShowDialog("AppDatas", moduleIOSApp, System.Windows.Window.GetWindow(this)))
            {
                // Each returned entry overwrites the value, so with two entries the item ends with
                // the second app's name.
                foreach (PlanEdit items in moduleIOSApp.Result.Data)
                {
                    #region 素材修改名为应用名称
                    a.TargetValue.Value = items.Appinfo.AppName;
                    a.MatchStatus = ENewCopyMatchStatus.Success;
                    a.MatchStatusToolTip = "数据传入正常";
                    #endregion
                }
            }
            return a.TargetValue;
        }
        /// <summary>
        ///  复制区修改推广URL
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        Interface.INewCopyValue Material_AppUrl(NewCopyDataItem a)
        {
            // Same dialog as Material_AppDownload, here showing only the URL group and in URL
            // mode.
            ModuleAndriodIOSApps moduleIOSApp = new ModuleAndriodIOSApps(false);
            moduleIOSApp.JwGroupBox_apps.Visibility = Visibility.Collapsed;
            moduleIOSApp.JwGroupBox_Opts.Visibility = Visibility.Collapsed;
            moduleIOSApp.JwGroupBox_urls.Visibility = Visibility.Visible;
            moduleIOSApp.JwTextBox_urls.Text = a.TargetValue.Value.ToString();
            moduleIOSApp.SetIsAppNameUrl(false);
            if (ShellWindow.PopupShowDialog("AppDatas", moduleIOSApp, System.Windows.Window.GetWindow(this)))
            {
                // As above, the last returned entry decides the stored URL.
                foreach (PlanEdit items in moduleIOSApp.Result.Data)
                {
                    ///赋值修改参数
                    a.TargetValue.Value = items.Appinfo.AppUrl;
                    a.MatchStatus = ENewCopyMatchStatus.Success;
                    a.MatchStatusToolTip = "数据传入正常";
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }
        /// <summary>
        /// 复制区修改品牌宣传
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        Interface.INewCopyValue Material_BrandPromotion(NewCopyDataItem a)
        {
            // A value that is not a BrandPromotion is replaced by a new empty one, which seeds the
            // dialog's brand name and image.
            var brandItem = a.TargetValue.Value as BrandPromotion;
            if (brandItem == null)
                brandItem = new BrandPromotion();
            var moduleNewBrand = new ModuleNewBrand();
            moduleNewBrand.ModuleBrands.JwComboBox_Brand.Width = 270;
            moduleNewBrand.ModuleBrands.SetImageSource(AccountIdXiaolu, brandItem.BrandName, aImage: brandItem.ImgUrl);
            moduleNewBrand.ModuleBrands.SetAccountId(new List<long> { AccountIdXiaolu });
            if (ShellWindow.PopupShowDialog("品牌推广", moduleNewBrand, System.Windows.Window.GetWindow(this)))
            {
                if (moduleNewBrand.Result.State == ResultState.Success)
                {
                    // Stored 120x120 images are loaded before the dialog result is read; they are
                    // matched against the chosen brand by Size below.
                    var ListimageData = ListImportPromotion(AccountIdXiaolu);

                    var value = moduleNewBrand.Result.Data;
                    brandItem = value;
                    a.TargetValue.Value = brandItem;
                    var Images = ListimageData.Where(i => i.Size == value.Size).ToList();

                    // When a stored image has the same Size, the first such image's known URL is
                    // used and no upload happens.
                    if (Images.Count > 0)
                    {
                        brandItem.ImgUrl = Images[0].ImageUrl;
                        a.TargetValue.Value = brandItem;
                        a.MatchStatus = ENewCopyMatchStatus.Success;
                        a.MatchStatusToolTip = "数据传入正常";
                    }
                    else if (brandItem.ImgUrl.Contains("file://"))
                    {
                        ///该方法图片若已上传返回图片信息，若图片未上传先上传图片再返回上传信息
                        var spaceImage = QuaveNor.Baidu.Feed.Image.ImageListFile(AccountIdXiaolu, new string[] { brandItem.ImgUrl });
                        brandItem.ImgUrl = spaceImage.Datas[0].Url;
                        a.TargetValue.Value = brandItem;
                        a.MatchStatus = ENewCopyMatchStatus.Success;
                        a.MatchStatusToolTip = "数据传入正常";
                    }
                    else
                    {
                        // Any other path is uploaded directly; on a non-OK status the item is
                        // marked Fail and keeps the brand value with its original image path,
                        // which was stored above.
                        var item = QuaveNor.Baidu.Feed.Image.UploadImage(AccountIdXiaolu, brandItem.ImgUrl, null);
                        if (item.Status != QuaveNor.EStatus.OK)
                        {
                            a.MatchStatus = ENewCopyMatchStatus.Fail;
                            a.MatchStatusToolTip = "品牌宣传图上传失败";
                        }
                        else
                        {
                            brandItem.ImgUrl = item.Data.FileUrl;
                            a.TargetValue.Value = brandItem;
                            a.MatchStatus = ENewCopyMatchStatus.Success;
                            a.MatchStatusToolTip = "数据传入正常";
                        }
                    }
                    // "Apply to all" assigns the same BrandPromotion instance to every brand item
                    // and marks each one Success, including items that failed before, but only
                    // when this item's image is ready.
                    if (moduleNewBrand.JwCheckBox_Brand.IsChecked == true && a.MatchStatus == ENewCopyMatchStatus.Success)
                    {
                        ///用数据匹配模式
                        IList<NewCopyDataItem> dsBrand = this.GetDataItemsByField(ENewCopyField.BrandPromotion);
                        foreach (NewCopyDataItem item in dsBrand)
                        {
                            if (item != null)
                            {
                                item.TargetValue.Value = brandItem;
                                item.MatchStatus = ENewCopyMatchStatus.Success;
                                item.MatchStatusToolTip = "数据传入正常";
                            }
                        }
                    }
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }
        /// <summary>
        /// 共用函数 返回图片信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        private List<ImageSelectorItem> ListImportPromotion(long accountId)
        {
            #region ImportPromotion
            // Local folder for Baidu images, used to build each item's file path from its MD5 and
            // extension.
            var imagePath = DataManager.Methods.GetUserMaterialPathEvent(EPlatform.Baidu, EForderType.Image);
            List<ImageSelectorItem> images = new List<ImageSelectorItem>();
            Command imageCommand = Prilarix.Data.V3.BaiduFeed.ImageManage.Select(new SqlColumn[]
            {
                Prilarix.Data.V3.BaiduFeed.ImageManageMd5.ImageId,
                Prilarix.Data.V3.BaiduFeed.ImageManageMd5.MD5,
                Prilarix.Data.V3.BaiduFeed.ImageManageMd5.Extension,
                Prilarix.Data.V3.BaiduFeed.ImageManage.Width,
                Prilarix.Data.V3.BaiduFeed.ImageManage.Height,
                Prilarix.Data.V3.BaiduFeed.ImageManage.AddTime,
                Prilarix.Data.V3.BaiduFeed.ImageManage.ImageName,
                Prilarix.Data.V3.BaiduFeed.ImageManage.Url,
                Prilarix.Data.V3.BaiduFeed.ImageManage.Size,
                Prilarix.Data.V3.BaiduFeed.ImageManage.SourceType,
                Prilarix.Data.V3.BaiduFeed.ImageManage.ImageName
            });
            imageCommand.InnerJoin(Prilarix.Data.V3.BaiduFeed.ImageManageMd5, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.BaiduFeed.ImageManage.ImageId, Prilarix.Data.V3.BaiduFeed.ImageManageMd5.ImageId) });
            // Only images exactly 120 by 120 are returned; the account is applied only through the
            // choice of database partition.
            imageCommand.WhereBuilder = new Parameter(Prilarix.Data.V3.BaiduFeed.ImageManage.Width, Operator.Equal, 120) & new Parameter(Prilarix.Data.V3.BaiduFeed.ImageManage.Height, Operator.Equal, 120);
            // The database partition comes from accountId; when no rows match, an empty list is
            // returned.
            var rd = imageCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(MyConvert.ToLong(accountId, 0))).Read();
            foreach (var item in rd)
            {
                var fileMd5 = (string)item[Prilarix.Data.V3.BaiduFeed.ImageManageMd5.MD5];
                var fileExtName = (string)item[Prilarix.Data.V3.BaiduFeed.ImageManageMd5.Extension];
                // For example, MD5 abc and extension png under folder F give the path F\abc.png;
                // width and height are read as text and parsed with 0 as the fallback, and Size is
                // parsed to a nullable long.
                var imageItem =
                    new ImageSelectorItem
                    {
                        Plat = EPlatform.Baidu,
                        AccountId = accountId,
                        ImageId = (string)item[Prilarix.Data.V3.BaiduFeed.ImageManage.ImageId],
                        Md5 = fileMd5,
                        Height = MyConvert.ToInt((string)item[Prilarix.Data.V3.BaiduFeed.ImageManage.Height], 0),
                        Width = MyConvert.ToInt((string)item[Prilarix.Data.V3.BaiduFeed.ImageManage.Width], 0),
                        Image = System.IO.Path.Combine(imagePath, fileMd5 + "." + fileExtName),
                        ImageUrl = item[Prilarix.Data.V3.BaiduFeed.ImageManage.Url].ToString(),
                        ImageName = (string)item[Prilarix.Data.V3.BaiduFeed.ImageManage.ImageName],
                        SourceType = (int?)item[Prilarix.Data.V3.BaiduFeed.ImageManage.SourceType],
                        Size = MyConvert.ToNullableLong((string)item[Prilarix.Data.V3.BaiduFeed.ImageManage.Size])
                    };
                images.Add(imageItem);
            }

            return images;
            #endregion
        }
    }
}
