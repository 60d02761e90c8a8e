/*
 * A popup control for picking device targeting: an audience type, then optional device types, then
 * Android and iOS version lists. The version lists are filled once from enum sources at
 * construction, and the selection handlers show or hide the lower boxes as the user picks.
 * GetValue reads only the boxes that are visible and packs the choice into a VersionEditModel of
 * strings, and SetValue restores the boxes from such a model.
 */
using QuaveNor.Feed.Baidu;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleVersion.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleVersion : UserControlPopup, IResultFilter<VersionEditModel>
    {
        /// <summary>
        /// Number of Android versions offered, set by AssignmentData; GetValue compares the
        /// selected count with it to detect "all versions".
        /// </summary>
        private int _AndroidALLCount = 0;
        /// <summary>
        /// Same as the Android count, for the iOS version list.
        /// </summary>
        private int _IOSALLCount = 0;

        /// <summary>
        /// One Result instance is created per control and reused by every GetValue call for Success
        /// or Fail.
        /// </summary>
        private readonly Result<VersionEditModel> _Value = null;
        public ModuleVersion()
        {
            _Value = new Result<VersionEditModel>();
            // InitializeComponent must run before InitBind, because InitBind attaches to and fills
            // the named XAML boxes.
            InitializeComponent();
            this.InitBind();
        }

        /// <summary>
        /// Handlers are attached first and the version lists are filled afterwards; items are not
        /// chosen here.
        /// </summary>
        private void InitBind()
        {
            this.JwGroupBox_Types.Selected += JwGroupBox_Types_Selected;
            this.JwGroupBox_CustomTypes.Selected += JwGroupBox_CustomTypes_Selected;
            this.JwGroupBox_CustomTypes.Unselected += JwGroupBox_CustomTypes_Unselected;

            this.AssignmentData();
        }

        /// <summary>
        /// Subjects 2 and 3 add the type keyed 5 and drop the Windows-PC device type keyed 1121;
        /// every other value, null included, offers Windows-PC but not type 5.
        /// </summary>
        public void SetSubject(int? eSubject)
        {
            if (eSubject == 2)
            {
                JwGroupBox_Types.ItemsText = "不限,0,true;指定人群,1;部分店铺,5";
                JwGroupBox_CustomTypes.ItemsText = "苹果平板,128;安卓平板,123;苹果手机,1128;安卓手机,11280;移动端PC,1122";
            }
            else if (eSubject == 3)
            {
                JwGroupBox_Types.ItemsText = "不限,0,true;指定人群,1;部分店铺,5";
                JwGroupBox_CustomTypes.ItemsText = "苹果平板,128;安卓平板,123;苹果手机,1128;安卓手机,11280;移动端PC,1122";
            }
            else
            {
                JwGroupBox_Types.ItemsText = "不限,0,true;指定人群,1";
                JwGroupBox_CustomTypes.ItemsText = "苹果平板,128;安卓平板,123;苹果手机,1128;安卓手机,11280;移动端PC,1122;Windows-PC,1121";
            }
        }



        /// <summary>
        /// Reacts only to the item just unselected, hiding the matching version box: key 1128 hides
        /// iOS versions and key 11280 hides Android versions.
        /// </summary>
        private void JwGroupBox_CustomTypes_Unselected(KeyValueItem obj)
        {
            try
            {
                if (obj.EqualsKey("1128"))
                {
                    JwGroupBox_IosVersion.Visibility = Visibility.Collapsed;
                }
                if (obj.EqualsKey("11280"))
                {
                    JwGroupBox_AndroidVersions.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Logger.Error("JwGroupBox_CustomTypes_Unselected", ex);
            }
        }

        /// <summary>
        /// Checks the whole current selection rather than the item just picked, so any selection
        /// re-shows each version box whose device key is still selected.
        /// </summary>
        private void JwGroupBox_CustomTypes_Selected(KeyValueItem obj)
        {
            try
            {
                var value = JwGroupBox_CustomTypes.GetSelectedKeys<string>();
                if (value.Contains("1128"))
                {
                    JwGroupBox_IosVersion.Visibility = Visibility.Visible;
                }
                if (value.Contains("11280"))
                {
                    JwGroupBox_AndroidVersions.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Logger.Error("JwGroupBox_CustomTypes_Selected", ex);
            }
        }

        /// <summary>
        /// Type key 1 shows the device types after calling SetSelectedByKey with no keys; any other
        /// type hides all three lower boxes, which GetValue relies on because it reads visibility.
        /// </summary>
        private void JwGroupBox_Types_Selected(KeyValueItem obj)
        {
            try
            {
                if (obj.EqualsKey("1"))
                {
                    this.JwGroupBox_CustomTypes.SetSelectedByKey();
                    this.JwGroupBox_CustomTypes.Visibility = Visibility.Visible;
                }
                else
                {
                    this.JwGroupBox_CustomTypes.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_AndroidVersions.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_IosVersion.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Logger.Error("JwGroupBox_Types_Selected", ex);
            }
        }

        /// <summary>
        /// Builds "key,label;" item text from the enum sources, skipping key 0 and trimming the
        /// platform prefix, so "Android 9.0" is listed as "9.0"; the text keeps a trailing
        /// semicolon.
        /// </summary>
        private void AssignmentData()
        {
            try
            {
                var AndroidDic = BaiduFeedEnumManager.GetSource(BaiduFeedEnum.SUPPORTED_VERSION_SYS);
                var IOSDic = BaiduFeedEnumManager.GetSource(BaiduFeedEnum.IOS_VERSION_SYS);
                string AndroidStr = "";
                foreach (var item in AndroidDic)
                {
                    if (item.Key == 0)
                        continue;
                    var Value = item.Value.Replace("Android ", "");
                    AndroidStr += $"{item.Key},{Value};";
                }
                JwGroupBox_AndroidVersions.ItemsText = AndroidStr;
                // The count is the source size minus one for the skipped key-0 entry, so it equals
                // the listed items only when the source holds exactly one such entry.
                this._AndroidALLCount = AndroidDic.Count - 1;
                string str = "";
                foreach (var item in IOSDic)
                {
                    if (item.Key == 0)
                        continue;
                    var Value = item.Value.Replace("IOS ", "");
                    str += $"{item.Key},{Value};";
                }
                JwGroupBox_IosVersion.ItemsText = str;
                this._IOSALLCount = IOSDic.Count - 1;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the boxes and counts keep whatever was set
                // before the exception.
                NLogHelper.Logger.Error("AssignmentData", ex);
            }
        }

        //详情备注
        public void SetShow(int curNum)
        {
            // Puts the given number into the hint text, for example 20 gives a hint asking for
            // more than 20 characters.
            SetDesc("建议用户填写" + curNum.ToString() + "字以上，描述越详细越能吸引用户点击");
        }

        public Result<VersionEditModel> Result => _Value;

        //结果过滤器
        public override IResult ResultFilter()
        {
            // Validation and packing are left to GetValue, whose Fail result stops the popup from
            // returning a value.
            return GetValue();
        }

        /// <summary>
        /// Device codes come only from custom keys 11280 (2), 1128 (1) and 1122 (4). Example: type
        /// 1 with Android and iPhone chosen, all Android versions and iOS keys 3 and 5 selected,
        /// gives Device "2,1", AndroidVersion "[]" and IOSVersion "3,5". Type 0 gives Device "0".
        /// </summary>
        public Result<VersionEditModel> GetValue()
        {
            VersionEditModel EditModel = new VersionEditModel();
            // "[]" is the default meaning no restriction and stays for any platform that is not
            // chosen.
            EditModel.Device = "[]";
            EditModel.AndroidVersion = "[]";
            EditModel.IOSVersion = "[]";
            List<int> List_Device = new List<int>();

            // A selected type key of "0" means "unrestricted" and is saved as device 0; any other
            // type key adds nothing here, so Device then holds only the custom types below.
            if (this.JwGroupBox_Types.GetSelectedKey<string>().Equals("0")) List_Device.Add(0);
            // Custom device types count only while their box is shown, which happens only after
            // choosing the type keyed "1"; hidden selections are ignored.
            if (this.JwGroupBox_CustomTypes.Visibility == Visibility.Visible)
            {
                var CustomTypes = JwGroupBox_CustomTypes.GetSelectedKeys<string>();
                if (CustomTypes == null || CustomTypes.Count == 0)
                {
                    // A visible device-type box with nothing selected fails with a message asking
                    // for at least one device type.
                    return this.Result.Fail("必须选择一个需要感兴趣的设备类型！");
                }
                else
                {
                    if (CustomTypes.Contains("11280"))
                    {
                        List_Device.Add(2);

                        var AndroidVersions = JwGroupBox_AndroidVersions.GetSelectedKeys<string>();
                        // Selecting every listed version is stored as "[]", the same value as no
                        // restriction.
                        if (AndroidVersions.Count == this._AndroidALLCount)
                            EditModel.AndroidVersion = "[]";
                        else
                            EditModel.AndroidVersion = string.Join(",", AndroidVersions);
                    }
                    if (CustomTypes.Contains("1128"))
                    {
                        List_Device.Add(1);

                        var IosVersions = JwGroupBox_IosVersion.GetSelectedKeys<string>();
                        if (IosVersions.Count == this._IOSALLCount)
                            EditModel.IOSVersion = "[]";
                        else
                            EditModel.IOSVersion = string.Join(",", IosVersions);
                    }
                    if (CustomTypes.Contains("1122"))
                    {
                        List_Device.Add(4);
                    }
                }
            }

            // If nothing was added, for example type 5 with the device box hidden, Device becomes
            // an empty string.
            EditModel.Device = string.Join(",", List_Device);
            return this.Result.Success(EditModel);
        }

        //控件赋值
        public void SetValue(VersionEditModel data)
        {
            // A null model leaves the current selections unchanged.
            if (data == null) return;
            var List_device = MyJson.Deserialize<List<int>>(data.Device);
            // A missing, empty or single-0 device list selects the unrestricted type keyed 0.
            if (List_device == null || List_device.Count == 0) JwGroupBox_Types.SetSelectedByKey(new string[] { "0" });
            else if (List_device.Count == 1 && List_device[0] == 0) JwGroupBox_Types.SetSelectedByKey(new string[] { "0" });
            else
            {
                // Any other device list selects type 1; codes other than 1, 2 and 4 are passed
                // through unchanged as device-type keys.
                this.JwGroupBox_Types.SetSelectedByKey(new string[] { "1" });
                // Stored device codes are mapped back to their custom-type keys to restore the
                // selection.
                this.JwGroupBox_CustomTypes.SetSelectedByKey<int>(List_device.Select(d => d == 1 ? 1128 : d == 2 ? 11280 : d == 4 ? 1122 : d).ToArray());
            }
            var android = MyJson.Deserialize<List<int>>(data.AndroidVersion);
            var ios = MyJson.Deserialize<List<int>>(data.IOSVersion);
            // A null version list becomes empty, and that empty list is passed to
            // SetSelectedByKey.
            if (android == null) android = new List<int>();
            this.JwGroupBox_AndroidVersions.SetSelectedByKey<int>(android.ToArray());
            if (ios == null) ios = new List<int>();
            this.JwGroupBox_IosVersion.SetSelectedByKey<int>(ios.ToArray());
        }
    }

    /// <summary>
    /// Carries the three choices as strings: Device holds device codes and the version fields hold
    /// version keys, with "[]" meaning no restriction.
    /// </summary>
    public class VersionEditModel
    {
        public string Device { get; set; }

        public string AndroidVersion { get; set; }

        public string IOSVersion { get; set; }
    }
}
