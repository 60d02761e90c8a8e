/*
 * Popup that collects only a copy count and returns it as an MEasyCopyValue through the
 * IResultFilter contract, with ResultFilter delegating to GetValue.
 */
using Prilarix.Control;
using System;
using Prilarix.Baidu.Feed.Client.Controls.EasyCopy.Models;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 复制方式一一
    /// </summary>
    public partial class ModuleCopyNumPlan : UserControlPopup, IResultFilter<MEasyCopyValue>
    {

        /// <summary>
        /// 
        /// </summary>
        public ModuleCopyNumPlan()
        {
            InitializeComponent();
        }

        #region 2024年8月30日09:38:50  
        /// <summary>
        /// 结果
        /// </summary>
        public Result<MEasyCopyValue> Result { get; private set; } = new Result<MEasyCopyValue>();

        /// <summary>
        ///  获取值
        /// </summary>
        /// <returns></returns>
        public Result<MEasyCopyValue> GetValue()
        {
            // 获取值
            MEasyCopyValue item = new MEasyCopyValue();
            // A value outside the Int16 range makes Convert.ToInt16 throw, and GetValue does not
            // catch it.
            item.Num = System.Convert.ToInt16(this.JwTextBox_Num.Value);

            // Ids is never set here, so the result carries the count alone and succeeds whenever
            // the conversion does.
            return this.Result.Success(item);
        }

        /// <summary>
        /// 抽象类
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #endregion

        #region 2024年9月3日12:16:09 复制 
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MEasyCopyValue data)
        {

        }

        /// <summary>
        /// 设置显示
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // The upper limit passed in is embedded in the description set through SetDesc.
            this.SetDesc("数量上限示例：每次复制数量至多为" + curNum.ToString() + "条");
        }
        #endregion
    }
}
