/*
 * Presents a popup in which the user picks one keyword match type from five radio buttons, each of
 * which carries its integer code in Tag. GetValue walks the buttons in a fixed order and copies
 * the first checked code into Model.MathType. It wraps that model in the shared Result, and
 * ResultFilter exposes it the same way. SetValue goes the other way, checking the button whose
 * name ends in the code. MapUserControlToModel turns a Model plus account and keyword ids into a
 * ModuleKeywordEdit.
 */
#pragma warning disable CA1416

using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Model;
using QuaveNor.v3;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// 关键词匹配方式
    /// </summary>
    public partial class ModuleKeywordMathType : UserControlPopup, IResultFilter<ModuleKeywordMathType.Model>
    {
        public ModuleKeywordMathType()
        {
            InitializeComponent();
        }

        private Result<Model> mResult = new Result<Model>();

        public Result<Model> Result
        {
            get => mResult;
            private set => mResult = value;
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        ///  获取数据
        /// </summary>
        public Result<Model> GetValue()
        {
            try
            {
                var data = new Model();
                foreach (var radioButton in GetRadioButtons())
                {
                    bool? isChecked = false;
                    isChecked = radioButton.IsChecked;
                    // The flag is read directly first and then read again inside
                    // InvokeHelper.Invoke at Normal dispatcher priority. When that callback runs,
                    // its value replaces the direct read.
                    InvokeHelper.Invoke(() => { isChecked = radioButton.IsChecked; }, null, true, DispatcherPriority.Normal);
                    // Anything other than false counts as selected, so a null (indeterminate)
                    // state also wins.
                    if (isChecked != false)
                    {
                        // The Tag text is turned into the code with ToInt, so the XAML Tag must
                        // hold a number.
                        data.MathType = radioButton.Tag.ToString().ToInt();
                        return this.Result.Success(data);
                    }
                }

                // If no button is checked, MathType keeps the int default of 0.
                return this.Result.Success(data);
            }
            catch (Exception ex)
            {
                LoggerDef.logger.Error("获取匹配方式数据出错", ex);

                // A failure yields null rather than a Result, and ResultFilter passes that null on
                // to its caller.
                return null;
            }
        }
        /// <summary>
        /// 初始化匹配方式数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(Model data)
        {
            if (data == null)
            {
                return;
            }

            // The button is found by name, so code 9 selects RadioButton_9. A code with no
            // matching button, such as 3, leaves the current selection unchanged.
            var rbtn = GetRadioButtons().Find(p => p.Name == "RadioButton_" + data.MathType);
            if (rbtn != null)
            {
                rbtn.IsChecked = true;
            }
        }

        internal static ModuleKeywordEdit MapUserControlToModel(int type, long accountId, long keywordId, Model data, out bool flowControl)
        {
            // flowControl is set to true on every call. The type argument is not read.
            flowControl = true;
            return new ModuleKeywordEdit
            {
                AccountId = accountId,
                KeywordId = keywordId,
                MatchType = data.MathType
            };
        }

        public class Model
        {
            public List<int> Plats { get; set; }

            public int MathType { get; set; }
        }


        /// <summary>
        /// This order (0, 2, 9, 1, 8) decides which checked button GetValue reports first.
        /// </summary>
        List<RadioButton> GetRadioButtons()
        {
            return new List<RadioButton>()
            {
                RadioButton_0,
                RadioButton_2,
                RadioButton_9,
                RadioButton_1,
                RadioButton_8
            };
        }

        public void SetShow(int curNum)
        {
            this.SetDesc("您已经选择了" + curNum.ToString() + "个匹配方式");
        }
    }
}
