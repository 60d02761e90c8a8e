using Prilarix.Control;
using Prilarix.KuaiShou.Bll;
using System;
using System.Linq;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleGroupLinkUrl.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleGroupLinkUrl : UserControlPopup, IResultFilter<MGroupLinkUrl>
    {
        /// <summary>
        /// 是否可以为空
        /// </summary>
        private bool _bIsEmpty = false;
        /// <summary>
        /// 最大文字数
        /// </summary>
        private int _limitCount = 0;
        /// <summary>
        /// 名称
        /// </summary>
        private string _tipName = "跳转链接";
        /// <summary>
        /// constructor
        /// </summary>
        public ModuleGroupLinkUrl()
        {
            InitializeComponent();
            // Until SetTipName is called, the limit comes from the counter's own Total as set in
            // XAML.
            _limitCount = JwLabelCount_NameCount.Total;
            JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
        }

        /// <summary>
        /// 设置文字提示
        /// </summary>
        /// <param name="tipName">提示文字</param>
        /// <param name="limitCount">最大文字书</param>
        /// <param name="isEmpty">是否可以为空</param>
        public void SetTipName(string tipName, int limitCount, bool isEmpty = false)
        {
            _tipName = tipName;
            _limitCount = limitCount;
            // The counter's Total must be kept in step because GetValue checks the length against
            // Total, not against _limitCount.
            JwLabelCount_NameCount.Total = _limitCount;
            _bIsEmpty = isEmpty;
            // The default tip keeps the XAML watermark and checkbox text. Only other names replace
            // the watermark, and only 备用链接 also rewords the checkbox.
            if (!"跳转链接".Equals(tipName))
            {
                JwTextBox_Name.Watermark = tipName;
                if ("备用链接".Equals(tipName))
                {
                    JwCheckBox_IsToAll.Content = "是否全部设置为备用链接";
                }
            }
        }

        /// <summary>
        /// 监听文本输入
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void JwTextBox_Name_TextChanged(object s, System.Windows.Controls.TextChangedEventArgs e)
        {
            // The counter shows the length after trimming and special-character replacement. This
            // is the same cleaned string GetValue checks, so the count can differ from the raw
            // text length.
            int count = StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text.Trim()).Length;
            JwLabelCount_NameCount.Number = count;
        }
        /// <summary>
        /// 实现接口：结果筛选器
        /// </summary>
        public Result<MGroupLinkUrl> Result { get; private set; } = new Result<MGroupLinkUrl>();
        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns></returns>
        public Result<MGroupLinkUrl> GetValue()
        {
            MGroupLinkUrl model = new MGroupLinkUrl();

            #region 链接
            string name = JwTextBox_Name.Text.Trim();
            name = StringHelper.ReplaceSpecialChar(name);
            // Emptiness is judged after cleaning, so input made only of spaces fails here unless
            // the caller allowed empty input.
            if (!this._bIsEmpty && string.IsNullOrEmpty(name))
                return this.Result.Fail($"{_tipName}不能为空");
            if ("跳转链接".Equals(_tipName))
            {
                if (!StringHelper.IsHttpHeader(name))
                    return this.Result.Fail("请输入以：https:// 开头的URL地址");
            }
            // A backup link may be left empty when empty input is allowed, because the prefix and
            // placeholder checks run only on non-empty text.
            if ("备用链接".Equals(_tipName) && !string.IsNullOrEmpty(name))
            {
                //备用链接
                if (!name.StartsWith("https://"))
                    return this.Result.Fail($"备用链接请输入以：https:// 开头的URL地址");
                var hasPlace = 0;
                var tempUrl = name;
                // One matching entry from BIdea.PlaceHolders is enough. The loop breaks on the
                // first hit, so hasPlace ends as either 0 or 1.
                foreach (var lr in BIdea.PlaceHolders)
                {
                    if (tempUrl.Contains(lr))
                    {
                        hasPlace++;
                        break;
                    }
                }
                if (hasPlace == 0)
                    return this.Result.Fail("添加落地页链接支持的占位符");
            }
            // Length is measured on the cleaned string. For example, with Total 200, a cleaned URL
            // of 201 characters fails here even after passing every earlier check.
            if (name.Length > JwLabelCount_NameCount.Total)
                return this.Result.Fail($"{_tipName}不能超 {JwLabelCount_NameCount.Total} 个文字");
            #endregion

            model.Url = name;
            model.IsToAll = JwCheckBox_IsToAll.IsChecked.Value;

            return this.Result.Success(model);
        }
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MGroupLinkUrl data)
        {
            if (data != null)
            {
                JwTextBox_Name.Text = data.Url;
                // The counter is set from the raw Url length, or 0 when Url is null. A null data
                // argument leaves the control unchanged.
                var count = data.Url?.Length ?? 0;
                JwLabelCount_NameCount.Number = count;
            }
        }
        /// <summary>
        /// 结果规格
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
