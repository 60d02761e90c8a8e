/*
 * Popup control that gathers keyword lines, an optional bid and a match type, then merges them
 * with the ids chosen in an embedded material tree into a Value result. The constructor wires the
 * clear button and the radio group, and Init puts the tree into keyword/plan mode, which starts
 * its data load. When the popup filters its result, ResultFilter runs GetValue, which checks each
 * input in turn and returns a failed Result at the first problem.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Keyword
{
    using Prilarix.TouTiao.Client.Controls.Models;
    public partial class KeywordAdd : UserControlPopup, IResultFilter<Value>
    {
        public System.Func<List<SelectedIndex<long>>> GetSelectedKey;
        public Result<Value> Result { get; private set; } = new Result<Value>();

        public KeywordAdd()
        {
            this.InitializeComponent();
            this.Init();
            this.JwButton_Delete.Click += this.JwButton_Delete_Click;
            this.JwGroupBox_radioButton.Selected += JwGroupBox_radioButton_Selected;
        }

        private void JwGroupBox_radioButton_Selected(KeyValueItem obj)
        {
            this.MyTreeMaterial.JwGroupBox_radioButton_Selected(obj);
        }

        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            this.TextBox_Word.Clear();
        }

        private void Init()
        {
            this.ClickSubmit += this.KeywordGroupAdd_ClickSubmit;
            // Runs during construction, so the tree begins loading before the user can submit.
            this.SetType(ELocalMateriayType.Keyword, TreeType.Plan);
        }

        /// <summary>
        /// 设置使用的树类型
        /// </summary>
        public void SetType(ELocalMateriayType materiayType, TreeType aType)
        {
            this.MyTreeMaterial.mShowType = aType;
            this.MyTreeMaterial.MateriayType = materiayType;
            // Group mode leaves the radio text as it is; every other type names itself in the
            // label.
            if (materiayType != ELocalMateriayType.Group)//非组
            {
                this.JwGroupBox_radioButton.ItemsText = $"指定选择添加到 {materiayType.GetAttachBinderData()}";
            }
            // The tree's show type and material type are set first so the load uses them.
            this.MyTreeMaterial.MyTreeMaterial.AsyncSetDataSource();
        }
        public Result<Value> GetValue()
        {
            // Duplicate lines collapse here, e.g. "a", "a", "b" yields two words.
            var keys = new HashSet<string>();
            var words = this.TextBox_Word.GetLinesText(true);
            if (words.Count == 0)
            {
                return this.Result.Fail("请输入关键词");
            }
            foreach (var item in words)
            {
                keys.Add(item);
            }
            var price = MyConvert.ToDoubleFormat(this.JwTextBox_Price.Text, "出价");
            // A price of zero or less skips the range check and later counts as an automatic bid;
            // 0.1 fails, 5 passes.
            if (price > 0)
            {
                if (price < 0.2 || price > 999)
                {
                    return this.Result.Fail("出价区间为0.2至999元");
                }
            }
            EMatchType eMatchType = (EMatchType)this.JwGroupBox_MatchType.GetSelectedKey<int>();

            var triple = this.MyTreeMaterial.GetValue();

            // Failures reported by the tree are passed through unchanged.
            if (triple.State != ResultState.Success)
            {
                return this.Result.Fail(triple.Fails);
            }
            if (triple == null || triple.State != ResultState.Success || triple.Data == null)
            {
                return this.Result.Fail("加载下方计划数据异常，请关闭后重试");
            }
            // PriceType is Custom only when a positive price was entered; otherwise Auto.
            return Result.Success(new Value(){eMatchType = eMatchType,IdItems = triple.Data,Price = price,Words = keys.ToList(),PriceType = price > 0 ?EKeywordBidType.Custom:EKeywordBidType.Auto});
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(Value data)
        {
        }

        private IResult KeywordGroupAdd_ClickSubmit(ButtonType buttonType, UserControlPopup popup)
        {
            return null;

        }
        public Value GetKeyWordEdits(Dictionary<long, Dictionary<long, List<long>>> keyValuePairs, KeyWordEdit keyWordEdit)
        {
            return null;
        }
    }
}
