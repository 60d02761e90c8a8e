/*
 * Returns the match type picked from the radio buttons in the Baidu panel. The value is wrapped in
 * a Model dictionary under key 0. SetValue and SetShow only adjust the display.
 */
using System;
using System.Collections.Generic;
using QuaveNor.Ellanix.V4;
using System.Windows.Controls;
using System.Windows;
using Prilarix.Data.V3;
using System.Windows.Threading;
using Prilarix.Common;
using log4net;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleKeywordAllMathType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleKeywordAllMathType : UserControlPopup, IResultFilter<ModuleKeywordAllMathType.Model>
    {
        public ModuleKeywordAllMathType()
        {
            InitializeComponent();
        }

        public Result<Model> Result { get; private set; } = new Result<Model>();


        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// A failure returns null rather than a failed Result, and ResultFilter passes that null
        /// on.
        /// </summary>
        public Result<Model> GetValue()
        {
            try
            {
                Model value = new Model();
                value.PlatMathType = new Dictionary<int, int>();

                value.PlatMathType[0] = ReadSelectType(StackPanel_Baidu);
                return this.Result.Success(value);
            }
            catch (Exception ex)
            {
                logger.Error("检查数据时捕捉到致命错误",ex);
                return null;
            }
        }

        private int ReadSelectType(StackPanel sp)
        {
            // The first checked RadioButton wins, and its Tag is converted to int with 0 as the
            // fallback. If no button is checked, the method returns 1.
            foreach (var control in sp.Children)
            {
                if (control is RadioButton)
                {
                    var rdobtn = (RadioButton)control;
                    if (rdobtn.IsChecked == true)
                    {
                        return MyConvert.ToInt(rdobtn.Tag, 0);
                    }
                }
            }
            return 1;
        }

        public void SetValue(Model data)
        {
            // The data argument is ignored; the call only makes the Baidu border visible.
            Border_Baidu.Visibility= Visibility.Visible;
        }

        public void SetShow(int curNum)
        {
            // curNum is shown in the description as the character limit.
            SetDesc(string.Format("<上限{0}个字符,超出自动截取>",curNum));
        }

        public class Model
        {
            public Dictionary<int, int> PlatMathType { get; set; }
        }
    }
}
