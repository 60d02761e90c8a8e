/*
 * Hosts the creative step of a batch add: a delivery-scene area plus two alternative editors, one
 * for custom creatives and one for a programmatic creative package. The unit-type selector decides
 * which editor and which import button are visible, and each import button forwards its click to
 * the matching editor. GetValue collects the scene first and then the value of the editor that
 * matches the selected type, stopping at the first failure. SetValue pushes a saved
 * BatchAddIdeaData back into every part. A batch-add rule change refreshes the scene area from
 * BatchAddManager.Scope.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using log4net;
using State = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddIdea.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddIdea : UserControl, IResultFilter<BatchAddIdeaData>
    {
        #region ==================== 对话结果 ====================

        /// <summary>
        /// 用户选择的对话结果
        /// </summary>
        private Result<BatchAddIdeaData> _Result;

        /// <summary>
        /// 用户选择的对话结果
        /// </summary>
        public Result<BatchAddIdeaData> Result { get => _Result; private set => _Result = value; }

        #endregion

        /// <summary>
        /// 批量添加 创意
        /// </summary>
        public BatchAddIdea()
        {
            Development.Init();

            // The result object must exist before GetValue runs, because every return in GetValue
            // goes through it.
            _Result = new Result<BatchAddIdeaData>();

            InitializeComponent();

            // Event wiring touches named XAML elements, so it must come after InitializeComponent.
            InitEvent();
        }

        #region ==================== 初始化数据 InitEvent ====================

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitEvent()
        {
            // Starts in the custom-creative layout, which is the same default that ClearValue
            // restores.
            MyBatchAddIdeaCustom.Visibility = Visibility.Visible;
            MyBatchAddIdeaProgram.Visibility = Visibility.Collapsed;

            //绑定 监听创意类型
            JwGroupBox_UnitType.SelectionChanged += JwGroupBox_UnitType_SelectionChanged;
            //绑定 投放场景区域
            Scene.UpdateScope(BatchAddManager.Scope);

            //添加 监听规则改变事件
            BatchAddManager.BatchAddRuleChanged += RuleChanged;

            //绑定 导入自定义创意 按钮
            JwButton_Import_Custom.Click += JwButton_Import_Custom_Click;
            //绑定 导入程序化创意包 按钮
            JwButton_Import_Program.Click += JwButton_Import_Program_Click;

            #region ==================== 隐藏流量超时订阅 ====================

            //流量耗尽后选择继续投放计算出价
            Scene.JwGroupBoxItem_Flow.IsSelected = false;
            // The option is deselected as well as collapsed, so it is neither shown nor left
            // selected.
            Scene.JwGroupBoxItem_Flow.Visibility = Visibility.Collapsed;

            #endregion
        }

        #endregion

        #region ==================== 点击事件 ====================

        /// <summary>
        /// 导入 程序化创意包 按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Import_Program_Click(object sender, RoutedEventArgs e)
        {
            //调用 本地子类的点击事件
            MyBatchAddIdeaProgram.JwButton_ImportIdea_Click(sender, e);
        }

        /// <summary>
        /// 导入 自定义创意 按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Import_Custom_Click(object sender, RoutedEventArgs e)
        {
            //调用 本地子类的点击事件
            MyBatchAddIdeaCustom.JwButton_Import_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// 批量规则 索引发生改变 更新 影响显示UI区域
        /// </summary>
        private void RuleChanged()
        {
            // Keeps the scene area in step with the current batch-add rule. The same call runs
            // once during setup, so the starting rule is applied before any change arrives.
            Scene.UpdateScope(BatchAddManager.Scope);
        }

        /// <summary>
        /// 创意类型发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwGroupBox_UnitType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected key is read as an int and cast straight to EUnitType. A key that
            // matches neither case below leaves all visibility unchanged.
            EUnitType unitType = (EUnitType)JwGroupBox_UnitType.GetSelectedKey<int>();
            switch (unitType)
            {
                // Custom mode shows the custom editor and its import button and hides the
                // programmatic ones; the programmatic case is the exact mirror of this.
                case EUnitType.自定义:
                    {
                        MyBatchAddIdeaCustom.Visibility = Visibility.Visible;
                        MyBatchAddIdeaProgram.Visibility = Visibility.Collapsed;

                        JwButton_Import_Custom.Visibility = Visibility.Visible;
                        JwButton_Import_Program.Visibility = Visibility.Collapsed;

                        break;
                    }
                case EUnitType.程序化创意:
                    {
                        MyBatchAddIdeaCustom.Visibility = Visibility.Collapsed;
                        MyBatchAddIdeaProgram.Visibility = Visibility.Visible;

                        JwButton_Import_Custom.Visibility = Visibility.Collapsed;
                        JwButton_Import_Program.Visibility = Visibility.Visible;

                        break;
                    }
            }
        }

        #region ==================== 清除UI上的值 ====================

        /// <summary>
        /// 清除UI上的数据
        /// </summary>
        public void ClearValue()
        {
            try
            {
                // Resets the scene, selects the custom type and shows its editor, then empties
                // both editors, so no data from either mode survives a clear.
                Scene.ClearValue();
                JwGroupBox_UnitType.SetSelectedByKey<int>((int)EUnitType.自定义);
                MyBatchAddIdeaCustom.Visibility = Visibility.Visible;
                MyBatchAddIdeaProgram.Visibility = Visibility.Collapsed;
                MyBatchAddIdeaCustom.ClearValue();
                MyBatchAddIdeaProgram.ClearValue();
            }
            catch (Exception ex)
            {
                // An exception while resetting is only logged. ClearValue therefore never throws
                // to its caller, but the UI may be left partly reset.
                LogManager.GetLogger("BatchAddIdea").Error("", ex);
            }
        }

        #endregion

        #region ==================== 获取数据   GetValue ====================

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<BatchAddIdeaData> GetValue()
        {
            BatchAddIdeaData data = new BatchAddIdeaData();

            #region ==================== 获取 投放场景 区域的值 ====================

            // The scene is checked first. If it fails, its failures are returned and neither
            // editor is read.
            Result<int[]> keysResult = Scene.GetValue();
            if (keysResult.State != State.Success)
            {
                return this.Result.Fail(keysResult.Fails);
            }

            //创意的 投放场景
            data.Scene = keysResult.Data;

            #endregion

            //获取 创意类型
            data.UnitType = (EUnitType)JwGroupBox_UnitType.GetSelectedKey<int>();

            #region ==================== 获取 自定义创意或程序化创意的值 ====================

            // Any type other than custom is treated as programmatic. Only the editor for the
            // selected type is read, and the other field of data stays unset.
            if (data.UnitType == EUnitType.自定义)
            {
                Result<System.Collections.Generic.List<IdeaGridItem>> result = MyBatchAddIdeaCustom.GetValue();
                if (result.State != State.Success)
                {
                    return this.Result.Fail(result.Fails);
                }
                data.IdeaCustom = result.Data;
            }
            else
            {
                Result<ProgramIdeaEdit> result = MyBatchAddIdeaProgram.GetValue();
                if (result.State != State.Success)
                {
                    return this.Result.Fail(result.Fails);
                }
                data.IdeaProgram = result.Data;
            }

            #endregion

            // Reached only when both the scene and the active editor succeeded.
            return Result.Success(data);
        }

        #endregion

        #region ==================== 设置数据   SetValue ====================

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(BatchAddIdeaData aData)
        {
            // A null argument leaves every part of the UI as it was.
            if (aData == null) return;

            #region ==================== 影响范围   设置 参数 ====================

            //创意配置 设置 参数
            Scene.SetValue(aData.Scene);

            #endregion

            #region ==================== 自定义创意  SetValue ====================

            //绑定创意类型
            JwGroupBox_UnitType.SetSelectedByKey<int>((int)aData.UnitType);
            // Both editors are filled whatever the unit type is, so switching the type afterwards
            // also shows the saved data of the other mode.
            MyBatchAddIdeaCustom.SetValue(aData.IdeaCustom);
            MyBatchAddIdeaProgram.SetValue(aData.IdeaProgram);

            #endregion
        }

        #endregion
    }
}
