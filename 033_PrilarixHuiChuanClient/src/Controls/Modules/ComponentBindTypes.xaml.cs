/*
 * Popup that collects a component binding: a level picked in a group box, plus a nested ID map
 * read from the material tree. The constructor gives the tree the account list and starts it in
 * account mode. Each later group box selection switches the tree to the chosen tree type.
 * ResultFilter delegates to GetValue, which maps the selected key to a bind level, reads the
 * tree's result and wraps both in the shared Result instance.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// ComponentBindTypes.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleComponentBindTypes : UserControlPopup,IResultFilter<ComponentBindRelations>
    {
        /// <summary>
        /// Material type given to the constructor, kept so that each later selection change
        /// reconfigures the tree with the same type.
        /// </summary>
        ELocalMateriayType Type;
        /// <summary>
        /// 构造
        /// </summary>
        public ModuleComponentBindTypes(ELocalMateriayType aType,List<long> aAccountList)
        {
            InitializeComponent();
            Type = aType;
            MyTreeMaterial.SetAccounts(aAccountList);
            MyTreeMaterial.SetTip("输入关键词筛选绑定的账户");
            // The tree starts in account mode before the Selected handler is attached below, so
            // this initial setup raises no selection callback.
            MyTreeMaterial.SetComponentType(aType,TreeType.Account);
            this.JwGroupBox_BindType.Selected += JwGroupBox_BindType_Selected_1;
        }

        void JwGroupBox_BindType_Selected_1(Prilarix.Common.KeyValueItem obj)
        {
            try
            {
                // The selected key is cast straight to TreeType, so the group box keys must line
                // up with TreeType values. On an exception, the error is logged and the tree keeps
                // its previous mode.
                int type = this.JwGroupBox_BindType.GetSelectedKey<int>();
                this.MyTreeMaterial.SetComponentType(this.Type, (TreeType)type);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Class_ComponentBindTypes_JwGroupBox_BindTypeSelected", ex);
            }
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// One instance is reused by every GetValue call: Fail or Success is called on it and its
        /// return value is passed back.
        /// </summary>
        public Result<ComponentBindRelations> Result { get; private set; }= new Result<ComponentBindRelations>();
        /// <summary>
        /// 绑定账户数据源
        /// </summary>
        public Result<ComponentBindRelations> GetValue()
        {
            try
            {
                var bindRelations = new ComponentBindRelations();
                //关联级别
                int type = this.JwGroupBox_BindType.GetSelectedKey<int>();
                // Keys 0, 1 and 2 map to ad group, plan and ad account. Any other key leaves
                // BindType at the enum's default value.
                switch (type)
                {
                    case 0:
                        bindRelations.BindType = EComponentBindLevel.EAdGroup;
                        break;
                    case 1:
                        bindRelations.BindType = EComponentBindLevel.EPlan;
                        break;
                    case 2:
                        bindRelations.BindType = EComponentBindLevel.EAdAccount;
                        break;
                }
                //绑定关系
                var rz = this.MyTreeMaterial.GetValue() as Result<Dictionary<long, Dictionary<long, List<long>>>>;
                // When the tree's result is not a success, its Fails are forwarded unchanged and
                // no relations are returned.
                if (rz.State != ResultState.Success)
                {
                    return this.Result.Fail(rz.Fails);
                }
                bindRelations.BindID = rz.Data;
                return this.Result.Success(bindRelations);
            }
            catch (Exception ex)
            {
                LogHelper.Error(UITagResource.Class_MaterialBind_Value_Exception, ex);
                // After logging, the caller receives default instead of a failed Result.
                return default;
            }
        }

        public void SetValue(ComponentBindRelations data)
        {
        }


    }
    /// <summary>
    /// 组件绑定关系
    /// </summary>
    public class ComponentBindRelations
    {
        /// <summary>
        /// 绑定级别
        /// </summary>
        public EComponentBindLevel BindType { get; set; }
        /// <summary>
        /// 绑定ID
        /// </summary>
        public Dictionary<long,Dictionary<long,List<long>>> BindID { get; set; }
    }
}
