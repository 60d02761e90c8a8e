/*
 * Collects URL parameter settings into an MUrlParam for the popup framework. GetValue reads the
 * checked type keys and a single position key from two group boxes, and fails only when no type is
 * checked. ResultFilter hands that outcome on.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using log4net.Repository.Hierarchy;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleUrlParam.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleUrlParam : UserControlPopup, IResultFilter<MUrlParam>
    {

        /// <summary>
        /// Every GetValue call finishes through this one shared Result object.
        /// </summary>
        private Result<MUrlParam> _Result = new Result<MUrlParam>();

        public Result<MUrlParam> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }
        public ModuleUrlParam()
        {
            InitializeComponent();
            // An untouched popup therefore passes the empty-type check in GetValue.
            JwGroupBox_Type.SetSelectedAll();
        }
        public Result<MUrlParam> GetValue()
        {
            MUrlParam data = new MUrlParam();

            data.Type = JwGroupBox_Type.GetSelectedKeys<int>();
            // The position is not validated; only an empty type list fails.
            if(data.Type.Count==0)
            {
                return this.Result.Fail("请选择类型");
            }
            data.Position = JwGroupBox_Position.GetSelectedKey<int>();

            return this.Result.Success(data);
        }


        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MUrlParam data)
        {
            
        }
    }
}
