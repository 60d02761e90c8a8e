/*
 * Backs an account-picking popup: it reads the selected entries of a tree control and turns them
 * into a map from account id to account name. The constructor creates the shared Result, builds
 * the XAML, then hooks the submit click and sets up the tree. ResultFilter delegates to GetValue,
 * which fills that Result with either the found accounts or a failure. The submit handler returns
 * the same Result object without reading the tree, so it carries whatever the last GetValue call
 * stored.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls.Template
{
    /// <summary>
    /// SetAccountModule.xaml 的交互逻辑
    /// </summary>
    public partial class SetAccountModule : UserControlPopup, IResultFilter<Dictionary<long, string>>
    {
        public SetAccountModule()
        {
            // Created first so the submit handler and GetValue, which both return this one
            // instance, never see it unset.
            Result = new Result<Dictionary<long, string>>();
            InitializeComponent();
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init()
        {
            this.ClickSubmit += SetAccountModule_ClickSubmit;
            this.MyTreeMaterial.SetType(ELocalMateriayType.Account, TreeType.Account);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult SetAccountModule_ClickSubmit(ButtonType type, UserControlPopup userControlPopup)
        {
            try
            {
                // Returns the shared object as is; its state comes from the most recent Success or
                // Fail call on it.
                return this.Result;
            }
            catch (Exception ex)
            {
                Log.Error("OnSubmitClick", ex);
                return this.Result.Fail("提交数据错误");
            }
        }

        public Result<Dictionary<long, string>> Result { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Holds either the map passed to SetValue or the latest one built by GetValue.
        /// </summary>
        private Dictionary<long, string> _accountIds;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(Dictionary<long, string> data)
        {
            this._accountIds = data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<Dictionary<long, string>> GetValue()
        {
            try
            {
                var result = this.MyTreeMaterial.GetValue();
                // A non-success state or missing data becomes a failure that carries the tree's
                // own fail messages.
                if (result.State != ResultState.Success || result == null || result.Data == null)
                {
                    return this.Result.Fail(result.Fails);
                }

                var idList = new List<long>();
                var data = new Dictionary<long, string>();
                foreach (var item in result.Data)
                {
                    idList.Add(item.Key);
                }
                // Each key is looked up in AppConfig.AccountList and unmatched ids are skipped;
                // e.g. keys 3 and 7 with only Aid 3 present give a one-entry map for 3. A repeated
                // Aid makes Dictionary.Add throw, and the catch turns that into a failure.
                foreach (var item in idList)
                {
                    var acc = AppConfig.AccountList.Find(a => a.Aid == item);
                    if (acc != null)
                    {
                        data.Add(acc.Aid, acc.AName);
                    }
                }
                this._accountIds = data;
                return this.Result.Success(data);
            }
            catch (Exception ex)
            {
                Log.Error("GetValue", ex);
                // Any exception is logged and reported as a failure carrying its message instead
                // of escaping to the caller.
                return this.Result.Fail(ex.Message);
            }
        }
    }
}
