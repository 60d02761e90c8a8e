/*
 * Collects a four-row crown keyword block, one uploaded picture and a per-account visit URL into a
 * single MCrownCommonKey result. Account ids come from the static GetMyTreeMaterial hook, which
 * the image picker, the URL text box and GetValue all call, and the constructor chains the row
 * controls' static hook to it. The URL text box can fill ImgUrlList with one URL per account when
 * a domain is chosen. GetValue then serializes either that dictionary or one that pairs every
 * account id with the typed URL. SetValue has an empty body, so data only flows out of the
 * control.
 */
using EPlatform = Prilarix.Common.EPlatform;
using System;
using System.Collections.Generic;
using Prilarix.Control;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.ExControl.AutoControls;
using Prilarix.ExControl.Controls.ExSelector;
using Prilarix.ExControl.Models;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// CrownCommonKey.xaml 的交互逻辑
    /// </summary>
    public partial class CrownCommonKey : UserControl, IResultFilter<Model.MCrownCommonKey>
    {
        /// <summary>
        /// Static, so one hook serves every instance; it returns the selected account ids, and
        /// every caller here gets null when nothing is subscribed.
        /// </summary>
        public static Func<List<long>> GetMyTreeMaterial;
        /// <summary>
        /// Replaced wholesale by ValueChanged, reset to empty on lost focus when the box has text,
        /// and read by GetValue to decide which URL shape to serialize.
        /// </summary>
        private Dictionary<long, string> ImgUrlList = new Dictionary<long, string>();  //存放多账户的域名，失去焦点判断域名相同取出数据用此字典

        public CrownCommonKey()
        {
            InitializeComponent();
            // Chains the row's static hook to this control while it is loaded. The hooks are
            // static, so the subscription is removed on unload and restored on load. Each one
            // forwards to the same static GetMyTreeMaterial.
            CrownCommonKeyRow.GetMyTreeMaterial += TouliuMyTreeMaterial;//触发获取当前树节点上的物料Id
            // Removing before adding keeps exactly one subscription per instance even when Loaded
            // fires again after an unload.
            Loaded += (s, e) => { CrownCommonKeyRow.GetMyTreeMaterial -= TouliuMyTreeMaterial; CrownCommonKeyRow.GetMyTreeMaterial += TouliuMyTreeMaterial; };
            Unloaded += (s, e) => CrownCommonKeyRow.GetMyTreeMaterial -= TouliuMyTreeMaterial;
            Image_PicImg.ChangedAction = (url, jwData) =>
            {
            };
            Image_PicImg.GetPlatform = () => EPlatform.Sogou;
            // Passes the configured account list to the picker, re-typed to its AccItem element
            // type through the lambda.
            Image_PicImg.GetAccs = () => AppConfig.AccountList.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            Image_PicImg.SetHiddenTabItem(new List<int> { 1 });
            Image_PicImg.SetFirstSelectedTabItem(2);
            Image_PicImg.IsImageCanShow = ImageFilterHelper.TouliuImageFilter;
            Image_PicImg.SetSingleUpload(true);
            // The picker receives the same account-id list as everything else, or null when no
            // hook is set.
            Image_PicImg.GetSelectedAccount = () => GetMyTreeMaterial?.Invoke();
            // Returns a one-element size list for the requested width and height, or null after
            // logging if that fails.
            Image_PicImg.GetSize = (x, y) =>
            {
                try
                {
                    return new List<System.Windows.Size> { new System.Windows.Size() { Width = x, Height = y } };
                }
                catch (Exception ex)
                {
                    MyLog.Error("打开图片选择器时获取尺寸错误", ex);
                    return null;
                }

            };
            TextBox_ImgUrl.LostFocus += NotSelected_IamgeUrlTextBox;
            TextBox_ImgUrl.GetDBKey += () =>
            {
                try
                {
                    // Maps each selected id to its configured account; ids with no match are
                    // dropped, no ids gives an empty list, and an exception gives null. Example:
                    // ids [5, 9] with accounts whose Aid is "5" and "7" yields only the account
                    // for 5.
                    var lstId = GetMyTreeMaterial?.Invoke();
                    if (lstId == null || lstId.Count == 0)
                        return new List<QuaveNor.Ellanix.Account.AccItem>();
                    List<AccItem> data = new List<AccItem>();
                    foreach (var accId in lstId)
                    {
                        // Aid is parsed as a long with 0 as the fallback, so an unparsable Aid can
                        // only match id 0, and Find takes the first match.
                        AccItem item = AppConfig.AccountList.Find(x => Prilarix.Common.MyConvert.ToLong(x.Aid, 0) == accId);
                        if (item != null)
                            data.Add(item);
                    }
                    return data.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
                }
                catch (Exception ex)
                {
                    MyLog.Error("获取域名时从账户库获取账户信息失败", ex);
                    return null;
                }
            }; //获取选中的账户
            TextBox_ImgUrl.ValueChanged += (domain, _dic) =>
           {
               try
               {
                   // An empty domain or an empty dictionary leaves the previous ImgUrlList in
                   // place.
                   if (_dic == null || _dic.Count == 0 || string.IsNullOrEmpty(domain))
                       return;
                   ImgUrlList = _dic;
                   // With one account its URL is shown directly. With several, the box is cleared
                   // so that GetValue takes the dictionary branch. For example {3: "u1", 8: "u2"}
                   // leaves the text empty.
                   if (_dic.Count == 1)
                   {
                       TextBox_ImgUrl.Text = _dic.Values.First();    //赋值
                   }
                   else
                   {
                       TextBox_ImgUrl.Text = string.Empty;   //赋值
                   }
               }
               catch (Exception ex)
               {
                   MyLog.Error("访问地址设置失败", ex);
               }
           };       //当选择时赋值
            TextBox_ImgUrl.GetDomains += DomainHelper.GetDomainByAcc;  //获取域名的方法

            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.SetSelectedByKey("1");//控制暂停投放,默认投放状态
        }

        //失去焦点事件
        void NotSelected_IamgeUrlTextBox(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only ExAutoUrlText senders are handled; anything else is ignored.
            var txtBox = sender as ExAutoUrlText;

            if (txtBox != null)
            {
                // Typed text takes precedence over the dictionary, so the dictionary is discarded.
                // When the text is empty and a dictionary is held, the watermark is kept.
                if (!string.IsNullOrEmpty(txtBox.Text))
                {
                    ImgUrlList = new Dictionary<long, string>();
                }

                if (ImgUrlList.Count == 0)
                {
                    TextBox_ImgUrl.Watermark = "";  //清空提示给关联的访问地址
                }
            }
        }

        #region IResultFilter<AddCrownCommonKeyInfo>
        /// <summary>
        /// 返回值定义
        /// </summary>
        public Result<Model.MCrownCommonKey> Result { get; private set; } = new Result<Model.MCrownCommonKey>();
        /// <summary>
        /// 获取页面上的数据
        /// </summary>
        /// <returns></returns>
        public Result<Model.MCrownCommonKey> GetValue()
        {
            Model.MCrownCommonKey data = new Model.MCrownCommonKey();
            // Always four rows, filled from Row1 to Row4 in that order.
            data.crownCommonKeyRowList = new Model.CrownCommonKeyRowInfo[4];
            data.crownCommonKeyRowList[0] = this.Row1.GetValue().Data;
            data.crownCommonKeyRowList[1] = this.Row2.GetValue().Data;
            data.crownCommonKeyRowList[2] = this.Row3.GetValue().Data;
            data.crownCommonKeyRowList[3] = this.Row4.GetValue().Data;
            data.picUploadUrl = Image_PicImg.GetValue().Value;
            var captureUrl = TextBox_ImgUrl.Text;

            #region 多账户 字典 数据结构
            // The dictionary is used only when the box is empty and the dictionary has entries.
            // Otherwise each id from the hook is paired with the typed text: ids [3, 8] and text
            // "u" give {3: "u", 8: "u"}. No ids give an empty serialized dictionary.
            if (string.IsNullOrEmpty(captureUrl) && ImgUrlList.Count > 0)
            {
                //说明赋值了 字典值 直接用
                data.picVisitUrl = Prilarix.Common.MyJson.SerializeObject(ImgUrlList);
            }
            else
            {
                //账户ids
                List<long> lstAccId = GetMyTreeMaterial?.Invoke() ?? new List<long>();
                //创建字典
                Dictionary<long, string> dic = new Dictionary<long, string>();
                foreach (long accId in lstAccId)
                {
                    // Dictionary.Add throws if the hook returns the same id twice, and GetValue
                    // does not catch it.
                    dic.Add(accId, captureUrl);
                }
                data.picVisitUrl = Prilarix.Common.MyJson.SerializeObject(dic);
            }
            #endregion

            // The same Result instance is returned on every call, refilled with the new data.
            this.Result.Success(data);
            return this.Result;
        }
        /// <summary>
        /// 设置页面数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(Model.MCrownCommonKey data)
        {
        }
        #endregion

        #region 触发事件

        /// <summary>
        /// Answers the rows' hook by forwarding to this class's static hook, passing through null
        /// when it has no subscriber.
        /// </summary>
        private List<long> TouliuMyTreeMaterial()
        {
            return GetMyTreeMaterial?.Invoke();
        }

        #endregion
    }
}
