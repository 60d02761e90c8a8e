/*
 * Edits a crown-style creative: five link rows, an image picker, an image visit-URL box that can
 * hold one URL per account, and a pause selector. The static GetMyTreeMaterial supplies the
 * selected account IDs and is read on demand by the rows, the image picker, the URL box and
 * GetValue. The URL box's ValueChanged keeps a per-account URL map in dicUrl. GetValue then either
 * serialises that map or maps every selected account to the typed text.
 */
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.ExControl.AutoControls;
using static QuaveNor.Ellanix.V4.Account;
using System.Collections.Generic;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// CrownStyle.xaml 的交互逻辑
    /// </summary>
    public partial class CrownStyle : UserControl, IResultFilter<Model.MCrownStyle>
    {
        /// <summary>
        /// 选中物料
        /// </summary>
        public static Func<List<long>> GetMyTreeMaterial;

        // 存储账户ID和对应的域名URL
        private Dictionary<long, string> dicUrl= new Dictionary<long, string>();

        public Result<Model.MCrownStyle> Result { get; private set; } = new Result<Model.MCrownStyle>();
        public CrownStyle()
        {
            InitializeComponent();
            //初始化数据
            InitData();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // The hook reads the static field at call time, so rows see whatever GetMyTreeMaterial
            // holds when they ask, not its value at construction.
            Func<List<long>> rowHook = () => GetMyTreeMaterial?.Invoke();
            CrownStyleItem.GetMyTreeMaterial += rowHook;
            // Removing before adding keeps the hook registered once per load, even when the
            // control is loaded again after an unload; removing a delegate that is not in the list
            // does nothing.
            Loaded += (s, e) => { CrownStyleItem.GetMyTreeMaterial -= rowHook; CrownStyleItem.GetMyTreeMaterial += rowHook; };
            Unloaded += (s, e) => CrownStyleItem.GetMyTreeMaterial -= rowHook;


            //初始化图片域名
            Image_PicImg.ChangedAction = (value, itemValue) =>
            {

            };
            Image_PicImg.GetPlatform = () => EPlatform.Sogou;
            Image_PicImg.GetAccs = () => AppConfig.AccountList.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            //隐藏URL上传
            Image_PicImg.SetHiddenTabItem(new List<int> { 1 });
            //设置默认图片库上传
            Image_PicImg.SetFirstSelectedTabItem(2);
            //设置删除右键菜单
            Image_PicImg.SetShowDelete();
            //设置图片显示过滤
            Image_PicImg.IsImageCanShow = (imageSelectorItem, SizeList) =>
            {
                return ImageFilterHelper.IsImageCanShow(imageSelectorItem, SizeList);
            };
            Image_PicImg.SetSingleUpload(true);
            // The image picker asks for the currently selected account IDs each time it needs
            // them.
            Image_PicImg.GetSelectedAccount = () => GetMyTreeMaterial?.Invoke();
            // Returns a one-element list holding exactly the width and height passed in; on an
            // exception it logs and returns null.
            Image_PicImg.GetSize = (width, height) =>
            {
                try
                {
                    return new List<Size> {
                    new Size{ Width=width, Height=height}
                    };
                }
                catch (Exception ex)
                {
                    LogHelper.Error(nameof(CrownStyle), ex);
                    return null;
                }
            };

            //  失去焦点
            TextBox_ImgUrl.LostFocus += (t, e) =>
            {
                if (t is ExAutoUrlText textbox)
                {

                    // Typed text takes priority, so a non-empty box discards any per-account map
                    // chosen earlier.
                    if (!string.IsNullOrEmpty(textbox.Text))
                    {
                        dicUrl = new Dictionary<long, string>();
                    }

                    // The watermark is cleared only when no map is held; with empty text and a
                    // stored map, the watermark is kept.
                    if (dicUrl.Count == 0)
                    {
                        TextBox_ImgUrl.Watermark = "";
                    }
                }
            };
            TextBox_ImgUrl.GetDBKey += () =>
            {
                try
                {
                    var materials = GetMyTreeMaterial?.Invoke();
                    // No selection yields an empty account list rather than null.
                    if (materials == null || materials.Count == 0)
                    {
                        return new List<QuaveNor.Ellanix.Account.AccItem> { };
                    }
                    var listPara = new List<AccItem>();
                    foreach (var accId in materials)
                    {
                        // Matches on Aid parsed to long, with 0 when parsing fails; IDs with no
                        // matching account are skipped, and a repeated ID adds the same account
                        // twice.
                        var item = AppConfig.AccountList.Find(i => Prilarix.Common.MyConvert.ToLong(i.Aid, 0) == accId);

                        if (item != null)
                        {
                            listPara.Add(item);
                        }
                    }
                    return listPara.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(nameof(CrownStyle), ex);
                    return null;
                }
            };
            TextBox_ImgUrl.ValueChanged += (value, itemValue) =>
            {
                try
                {
                    // An empty value or empty map leaves the previous dicUrl untouched.
                    if (itemValue == null || itemValue.Count == 0 || string.IsNullOrEmpty(value))
                    {
                        return;
                    }
                    dicUrl = itemValue;
                    // One entry is shown directly; with several, the text is cleared so GetValue
                    // falls back to the stored map. For example, {1001:"a.com",1002:"b.com"}
                    // leaves the box empty and both entries in dicUrl.
                    if (itemValue.Count == 1)
                    {
                        TextBox_ImgUrl.Text = new List<string>(itemValue.Values)[0];
                    }
                    else
                    {
                        TextBox_ImgUrl.Text = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(nameof(CrownStyle), ex);
                }
            };

            TextBox_ImgUrl.GetDomains += DomainHelper.GetDomainByAcc;

            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            // Defaults the pause selector to the not-paused entry.
            ComboBox_Pause.SetSelectedByKey(nameof(Model.SEM.ECreativePause.NOT_PAUSED));

        }

        /// <summary>
        /// 初始化显示数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(Model.MCrownStyle data)
        {
        }
        /// <summary>
        /// Assembles the model from the rows and inputs and always reports success, returning the
        /// same Result instance on every call.
        /// </summary>
        public Result<Model.MCrownStyle> GetValue()
        {
            var result = new Model.MCrownStyle();
            // Exactly five slots; Row1 to Row5 fill indexes 0 to 4 in order.
            result.subChains = new Model.SubChainInfo[5];
            var row1 = Row1.GetValue().Data;
            var row2 = Row2.GetValue().Data;
            var row3 = Row3.GetValue().Data;
            var row4 = Row4.GetValue().Data;
            var row5 = Row5.GetValue().Data;
            result.subChains[0] = new Model.SubChainInfo { name = row1.Text, url = row1.Url };
            result.subChains[1] = new Model.SubChainInfo { name = row2.Text, url = row2.Url };
            result.subChains[2] = new Model.SubChainInfo { name = row3.Text, url = row3.Url };
            result.subChains[3] = new Model.SubChainInfo { name = row4.Text, url = row4.Url };
            result.subChains[4] = new Model.SubChainInfo { name = row5.Text, url = row5.Url };
            result.picInfo.picUploadUrl = Image_PicImg.GetValue().Value;

            var str = TextBox_ImgUrl.Text;
            // An empty box with a stored map serialises the map. Otherwise the text applies to
            // every selected account: text "x.com" with selected IDs [1,2] gives
            // {1:"x.com",2:"x.com"}.
            if (string.IsNullOrEmpty(str) && dicUrl.Count > 0)
            {
                result.picInfo.picVisitUrl = MyJson.SerializeObject(dicUrl);
            }
            else
            {
                // With no selection, an empty dictionary is serialised.
                var materials = GetMyTreeMaterial?.Invoke() ?? new List<long>();
                var dicTemp = new Dictionary<long, string>();
                foreach (var item in materials)
                {
                    // Dictionary.Add throws ArgumentException if the selection holds the same ID
                    // twice.
                    dicTemp.Add(item, str);
                }
                result.picInfo.picVisitUrl = MyJson.SerializeObject(dicTemp);
            }

            this.Result.Success(result);
            return this.Result;
        }
    }
}
