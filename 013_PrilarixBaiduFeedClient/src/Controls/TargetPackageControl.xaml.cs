/*
 * Builds and restores an audience (crowd package) selection with its exclude-conversion settings,
 * as a popup whose result is an AudienceContent. GetValue reads the child controls in a fixed
 * order and stops at the first one that fails. SetValue writes an AudienceContent back into the
 * same controls. The exclude-conversion selection decides whether the filter-time group is shown,
 * and that visibility decides whether the filter time is read or written.
 */
using System;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using AudienceType = QuaveNor.Baidu.Feed.Model.AudienceType;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// TargetPackageControl.xaml 的交互逻辑
    /// </summary>
    public partial class TargetPackageControl : UserControlPopup, IResultFilter<AudienceContent>
    {
        /// <summary>
        /// Account id kept by GetAccId and forwarded to the package selector.
        /// </summary>
        public long mAccId;

        public TargetPackageControl()
        {
            InitializeComponent();

            // Only selections 1 and 4 show the filter-time group; for example, selection 2 hides
            // it, so GetValue then leaves ExcludeTransFilterTime unset.
            ExcludeTrans.SelectionChanged += (a) =>
            {
                JwGroupBox_ExcludeTransFilterTime.Visibility = a == 1 || a == 4 ? Visibility.Visible : Visibility.Collapsed;
            };
        } 

        /// <summary>
        /// Acts as the factory for the success and fail results that GetValue returns.
        /// </summary>
        public Result<AudienceContent> Result { get; private set; } = new Result<AudienceContent>();


        public override IResult ResultFilter()
        {
            // The popup's filter result is whatever GetValue produces, including its failures.
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        public Result<AudienceContent> GetValue()
        {
            // Checks run as package, then exclusion, then filter time, and the first failing
            // child's Fails is returned as is.
            try
            {
                var res = new AudienceContent();
                //人群包
                var rPackageId = TargetPackage.GetValue();
                if (rPackageId.State != EResultState.Success)
                    return Result.Fail(rPackageId.Fails);
                res.AudienceId = rPackageId.Data;
                //排除邻近转化、排除已转化
                var rExcludeTrans = ExcludeTrans.GetValue();
                if (rExcludeTrans.State != EResultState.Success)
                    return Result.Fail(rExcludeTrans.Fails);
                // Audience is created on demand so the assignments below never dereference null.
                if (res.Audience == null) res.Audience = new AudienceType();
                res.Audience.ExcludeTrans = rExcludeTrans.Data.ToInt();
                //排除已转化时间
                if (JwGroupBox_ExcludeTransFilterTime.Visibility == Visibility.Visible)
                {
                    var rExcludeTransFilterTime = ExcludeTransFilterTime.GetValue();
                    if (rExcludeTransFilterTime.State != EResultState.Success)
                        return Result.Fail(rExcludeTransFilterTime.Fails);
                    res.Audience.ExcludeTransFilterTime = rExcludeTransFilterTime.Data.ToInt();
                }

                //仅选择应用商店链接加粉群体：是、否
                if (CheckBox_DeepLinkOnly.Visibility == Visibility.Visible)
                {
                    // DeeplinkOnly is written as 1 or 0 only while the checkbox is visible;
                    // otherwise it keeps its default.
                    res.Audience.DeeplinkOnly = CheckBox_DeepLinkOnly.IsChecked == true ? 1 : 0;
                }

                return Result.Success(res);
            }
            catch (Exception ex)
            {
                Log.Error(ToastHelp.ResString(161), ex);
                // Any exception is logged and turned into a failed result carrying its message.
                return Result.Fail(ex.Message);
            }
        }

        public void GetAccId(long accId)
        {
            mAccId = accId;
            TargetPackage.GetAccId(mAccId);
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(AudienceContent aPackageID)
        {
            TargetPackage.SetValue(aPackageID.AudienceId);

            int eTrans = 0;
            // This replaces a null Audience on the caller's object itself.
            if (aPackageID.Audience == null) aPackageID.Audience = new AudienceType();
            if (aPackageID.Audience.ExcludeTrans != null)
                eTrans = aPackageID.Audience.ExcludeTrans.Value;
            // A null ExcludeTrans is shown as code 0, mapped to its description through the enum
            // manager.
            ExcludeTrans.SetValue(
                BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.对商品近期有转化的人群, eTrans));
            if (eTrans == 1 || eTrans == 4)
            {
                // Filter time falls back to 2 when unset; for example, ExcludeTrans 4 with no
                // filter time shows 2.
                var eTransFilterTime = 2;
                if (aPackageID.Audience.ExcludeTransFilterTime != null)
                    eTransFilterTime = aPackageID.Audience.ExcludeTransFilterTime.Value;
                ExcludeTransFilterTime.SetValue(eTransFilterTime);
            }

            //仅选择应用商店链接加粉群体：是、否
            if (CheckBox_DeepLinkOnly.Visibility == Visibility.Visible)
            {
                CheckBox_DeepLinkOnly.IsChecked = aPackageID.Audience.DeeplinkOnly != 0;
            }
        }


        #region 邻近转化
        /// <summary>
        /// 赋值 【粉单】
        /// </summary>
        internal void SetFansTarget(long aPackageId, int aExcludeTrans, int aTransFilterTime, System.Collections.Generic.List<int> products)
        {
            // Only the package selector receives these values; the exclusion controls here are not
            // updated.
            TargetPackage.SetFansTarget(aPackageId, aExcludeTrans, aTransFilterTime, products);

        }
        #endregion
    }
}
