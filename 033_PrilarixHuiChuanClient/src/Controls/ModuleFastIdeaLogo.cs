/*
 * Shows the logos of one or more accounts in a single-selection grid and returns the chosen one.
 * SetAccountId fetches each account's logo list through Material.LogoList, drops logos whose audit
 * state is Refuse, tags each logo with its account's name from AppConfig.AccountList, and fills
 * the grid. SetValue(long) only stores a logo id, and SetAccountId applies it as the preselection,
 * so SetValue(long) must be called first. GetValue, which ResultFilter also returns, reads the
 * first selected row.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;



namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 快捷入口logo选择
    /// </summary>
    public partial class ModuleFastIdeaLogo : UserControlPopup, IResultFilter<ModuleLogoItem>
    {

        public ModuleFastIdeaLogo()
        {
            Result = new Result<ModuleLogoItem>();
            InitializeComponent();
        }
        /// <summary>
        /// Logo id to preselect. It stays 0 until SetValue(long) sets it, and it is only read when
        /// SetAccountId fills the grid.
        /// </summary>
        private long _logoId = 0;
        public List<long> AccId { get; set; }

        /// <summary>
        /// 设置账户id
        /// </summary>
        public void SetAccountId(List<long> aAccId)
        {
            try
            {
                AccId = aAccId;
                List<ModuleLogoItem> list = new List<ModuleLogoItem>();
                foreach (var acc in aAccId)
                {
                    var ret = Material.LogoList(acc, (List<long>)null);
                    if (ret.IsSuccess() && ret.Datas != null)
                    {
                        // AccName stays null when the account is not in AppConfig.AccountList,
                        // because of the null-conditional read below.
                        var account = AppConfig.AccountList.Find(a => a.Aid == acc);
                        foreach (var img in ret.Datas)
                        {
                            if (img.AuditState != EAuditStatus.Refuse)
                            {                                
                                list.Add(
                               new ModuleLogoItem()
                               {
                                    Image = Prilarix.Control.ImagePath.Get(img.FullFile),
                                    ImagePath = img.FullFile,
                                    LogoId = img.Id,
                                    LogoName = img.Name,
                                    AccName = account?.AName,
                                    AccId = acc
                                });
                            }
                        }
                    }
                }                
                DataGrid_Logo.SetDataSource(list, JwDataGridConditionType.Single);
                // The preselection comes from the stored id as text, so a SetValue(long) call made
                // after this line has no effect until SetAccountId runs again.
                DataGrid_Logo.SetSelectedKeys(_logoId.ToString());
            }
            catch (Exception ex)
            {
                // Any failure while fetching or building the list is logged here and not rethrown.
                App.Log.Logger.Error("ModuleFastIdeaLogo设置账户id发生异常", ex);
            }
        }
        /// <summary>
        /// 处理中心对象
        /// </summary> 
        public Result<ModuleLogoItem> Result { get; private set; }

        /// <summary>
        /// 获取值
        /// </summary>
        public Result<ModuleLogoItem> GetValue()
        {
            var data = DataGrid_Logo.GetSelectedDataFirst<ModuleLogoItem>();
            // With no row selected, the method returns a failure result that asks the user to
            // choose a logo.
            if (data == null)
            {
                return Result.Fail("请选择LOGO身份！");
            }           
            return Result.Success(data);
        }
        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(ModuleLogoItem data)
        {
        }
        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(long logoId)
        {
            _logoId = logoId;
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
