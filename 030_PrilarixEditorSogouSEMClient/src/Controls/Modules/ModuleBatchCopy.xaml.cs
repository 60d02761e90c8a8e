/*
 * Hosts a batch tree popup where the user picks accounts, plans and groups as copy targets.
 * SetType sets it up: it picks the tree level, hooks one of four selection callbacks into
 * BatchTree according to the material type, and passes the level and account list to the tree. The
 * tree calls back into the plan and group readers, which forward to BatchTreeHelper. It also calls
 * the chosen GetTreeData variant, which reshapes either the helper's current selection or a preset
 * tree stored through SetTree. GetValue reads the chosen IDs straight from BatchTree and wraps
 * them in a Result, so SetType has to run before the tree is used.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Modules
{
    /// <summary>
    /// ModuleBatchCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBatchCopy : UserControlPopup, IResultFilter<Dictionary<long, Dictionary<long, List<long>>>>
    {
        /**
        * @type {string} 所属区域
        */
        EExBatchTreeType BatchTreenType;
        /**
        * @type {function}回调函数，返回选中的树
        */
        public static Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees;
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> _TempTreeData = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
        /// <summary>
        /// 树Key(可能是别的组件)
        /// </summary>
        private List<string> TreeKeys = new List<string>();
        /// <summary>
        /// 层级类型
        /// </summary>
        private Editor.SogouSEM.Model.ELocalMateriayType ShowType;
        /// <summary>
        /// 组织界面显示的层级
        /// </summary>
        static List<Editor.SogouSEM.Model.ELocalMateriayType> CreativeTypes = new List<Editor.SogouSEM.Model.ELocalMateriayType>()
        {
            Editor.SogouSEM.Model.ELocalMateriayType.IdeaCommon,
            Editor.SogouSEM.Model.ELocalMateriayType.IdeaMaterial,
            Editor.SogouSEM.Model.ELocalMateriayType.IdeaReference,
        };
        /// <summary>
        /// 用于批量复制多账户到多账户
        /// </summary>
        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> DesTrees = null;
        /// <summary>
        /// Stays null until SetTree runs, and while it is null the GetTreeData variants fall back
        /// to BatchTreeHelper's selection; DesTrees above holds the dictionary most recently built
        /// by those variants.
        /// </summary>
        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> _DesTrees = null;

        public ModuleBatchCopy()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 类型
        /// </summary>
        public void SetType(Editor.SogouSEM.Model.ELocalMateriayType aType, Editor.SogouSEM.Model.ELocalMateriayType aShowType)
        {
            // aType becomes ShowType and decides the callback and the tree type string below,
            // while aShowType only decides the tree level.
            ShowType = aType;
            // Any aShowType other than Unit, Group or Idea leaves BatchTreenType unchanged, which
            // on a first call is the enum's default value.
            switch (aShowType)
            {
                case Editor.SogouSEM.Model.ELocalMateriayType.Unit:
                    this.BatchTreenType = EExBatchTreeType.Plan;
                    break;
                case Editor.SogouSEM.Model.ELocalMateriayType.Group:
                    this.BatchTreenType = EExBatchTreeType.Group;
                    break;
                case Editor.SogouSEM.Model.ELocalMateriayType.Idea:
                    this.BatchTreenType = EExBatchTreeType.Idea;
                    break;
            }

            // Group and Idea get GetTreeData (account and plan keys only, with empty leaf lists),
            // Keyword gets GetTreeData_SelectedType and Mobile gets GetTreeData_MobileType (both
            // keep the leaf lists), and any other type gets GetTreeData_All, which passes the
            // helper's selection through untouched and ignores a preset.
            if (aType == Editor.SogouSEM.Model.ELocalMateriayType.Group || aType == Editor.SogouSEM.Model.ELocalMateriayType.Idea)
            {
                this.BatchTree.GetSelectedTrees += GetTreeData;
            }
            else if (aType == Editor.SogouSEM.Model.ELocalMateriayType.Keyword)
            {
                this.BatchTree.GetSelectedTrees += GetTreeData_SelectedType;
            }
            else if (aType == Editor.SogouSEM.Model.ELocalMateriayType.Mobile)
            {
                this.BatchTree.GetSelectedTrees += GetTreeData_MobileType;
            }
            else
            {
                this.BatchTree.GetSelectedTrees += GetTreeData_All;
            }

            // These readers give the tree plan rows per account and group rows per plan, scoped by
            // the current level, ShowType and the tree's select type.
            this.BatchTree.SelectedPlanDataReader += SelectedPlanDataReader;
            this.BatchTree.SelectedGroupDataReader += SelectedGroupDataReader;

            // The tree type string is the type's attached binder data, except that the three
            // creative subtypes in CreativeTypes all become "Creative".
            string Type = (aType.GetAttachBinderData());
            if (CreativeTypes.Contains(aType))
            {
                Type = "Creative";
            }

            // The handlers are attached before this call, so they are in place if the tree reads
            // data while it sets itself up.
            this.BatchTree.SetType(Type, this.BatchTreenType, AppConfig.AccountList);
        }
        /// <summary>
        /// 层级数据
        /// </summary>
        /// <param name="AccountID">账户</param>
        private DataReader SelectedPlanDataReader(long AccountID)
        {
            // Any exception from the helper is logged and turned into a null reader, so the tree
            // receives null instead of a thrown error.
            try
            {
                return BatchTreeHelper.SelectedPlanDataReader(BatchTreenType, AccountID, this.BatchTree.GetSelectType(), ShowType);
            }
            catch (Exception ex)
            {
                LogProvider.Logger.Error("ModuleBatchCopy", ex);
                return null;
            }
        }

        /// <summary>
        /// Holds a preset destination tree. When it is set, the GetTreeData variants build their
        /// result from it and not from the helper's current selection.
        /// </summary>
        /// <summary> The preset tree as the add screens give it (KeywordAdd's Init, IdeaAdd's InitComponent, GroupAdd's SetDefaultDataSource), handing on to SetTree. </summary>
        internal void Init(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aTrees) => SetTree(aTrees);
        internal void InitComponent(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aTrees) => SetTree(aTrees);
        /// <summary> The same preset tree under the crown add screens' names (CrownCommonKeyAdd's SetIds, CrownListAdd's SetMaterial, CrownStyleAdd's SetConcurrentDictionary). </summary>
        internal void SetIds(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aTrees) => SetTree(aTrees);
        internal void SetMaterial(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aTrees) => SetTree(aTrees);
        internal void SetConcurrentDictionary(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aTrees) => SetTree(aTrees);
        internal void SetDefaultDataSource(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aTrees) => SetTree(aTrees);

        /// <summary>
        /// Keeps the given dictionary itself, not a copy; passing null clears the preset so the
        /// helper selection is used again.
        /// </summary>
        internal void SetTree(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> DesTrees)
        {
            this._DesTrees = DesTrees;
        }
        /// <summary>
        /// 组数据
        /// </summary>
        /// <param name="AccountID">账户</param>
        /// <param name="PlanID">计划ID</param>
        private DataReader SelectedGroupDataReader(long AccountID, long PlanID)
        {
            try
            {
                // The argument order differs from the plan reader: level, then ShowType, then
                // account and plan, with the select type last.
                return BatchTreeHelper.SelectedGroupDataReader(BatchTreenType, ShowType, AccountID, PlanID, this.BatchTree.GetSelectType());
            }
            catch (Exception ex)
            {
                LogProvider.Logger.Error("ModuleBatchCopy", ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the helper's own dictionary, or null when BatchTreeHelper.GetSelectedTrees has
        /// no handler; a preset from SetTree is not consulted.
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetTreeData_All()
        {
            return BatchTreeHelper.GetSelectedTrees?.Invoke();
        }
        /// <summary>
        /// Keeps only account and plan keys, and every leaf list in the result is a new empty list;
        /// for example a preset of {1: {10: [100, 101]}} yields {1: {10: []}}.
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetTreeData()
        {
            ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> temp = BatchTreeHelper.GetSelectedTrees?.Invoke();

            // With neither a helper selection nor a preset, a new empty dictionary is returned and
            // DesTrees keeps its previous value.
            if (temp == null && _DesTrees == null)
            {
                return new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            }
            DesTrees = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();

            // A preset wins over the helper selection, and this branch returns before temp is
            // enumerated, so a null temp is never read when a preset exists.
            if (_DesTrees != null)
            {
                DesTrees.Clear();
                foreach (var item in _DesTrees)
                {
                    ConcurrentDictionary<long, List<long>> cc = new ConcurrentDictionary<long, List<long>>();
                    foreach (var child in item.Value)
                    {
                        cc[child.Key] = new List<long>();
                    }

                    DesTrees[item.Key] = cc;
                }
                return DesTrees;
            }


            // Reached only when the preset is null, which together with the check above means temp
            // is not null.
            foreach (var item in temp)
            {
                var temp2 = new ConcurrentDictionary<long, List<long>>();
                foreach (var child in item.Value)
                {
                    temp2[child.Key] = new List<long>();
                }

                DesTrees[item.Key] = temp2;
            }
            return DesTrees;
        }
        /// <summary>
        /// Has the same shape as GetTreeData but keeps the leaf lists, which are the same List
        /// objects as in the source, so changing one in the result also changes it in the preset or
        /// the helper selection.
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetTreeData_SelectedType()
        {
            ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> temp = BatchTreeHelper.GetSelectedTrees?.Invoke();
            // DesTrees is replaced before the null check, so even the empty-return case drops the
            // previous DesTrees.
            DesTrees = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();

            if (temp == null && _DesTrees == null)
            {
                return new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            }

            if (_DesTrees != null)
            {
                DesTrees.Clear();
                foreach (var item in _DesTrees)
                {
                    ConcurrentDictionary<long, List<long>> cc = new ConcurrentDictionary<long, List<long>>();
                    foreach (var child in item.Value)
                    {
                        cc[child.Key] = child.Value;
                    }

                    DesTrees[item.Key] = cc;
                }
                return DesTrees;
            }

            foreach (var item in temp)
            {
                var temp2 = new ConcurrentDictionary<long, List<long>>();
                foreach (var child in item.Value)
                {
                    temp2[child.Key] = child.Value;
                }

                DesTrees[item.Key] = temp2;
            }

            return DesTrees;
        }
        /// <summary>
        /// Builds from the helper selection first and then, when a preset exists, discards that
        /// work and rebuilds from the preset, so the preset wins as in GetTreeData_SelectedType and
        /// leaf lists are shared the same way.
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetTreeData_MobileType()
        {
            ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> temp = BatchTreeHelper.GetSelectedTrees?.Invoke();
            DesTrees = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();

            if (temp == null && _DesTrees == null)
            {
                return new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            }

            if (temp != null)
            {
                foreach (var item in temp)
                {
                    var temp2 = new ConcurrentDictionary<long, List<long>>();
                    foreach (var child in item.Value)
                    {
                        temp2[child.Key] = child.Value;
                    }

                    DesTrees[item.Key] = temp2;
                }
            }
            if (_DesTrees != null)
            {
                // Clearing drops the helper entries, so keys from the two sources are never mixed.
                DesTrees.Clear();
                foreach (var item in _DesTrees)
                {
                    ConcurrentDictionary<long, List<long>> cc = new ConcurrentDictionary<long, List<long>>();
                    foreach (var child in item.Value)
                    {
                        cc[child.Key] = child.Value;
                    }

                    DesTrees[item.Key] = cc;
                }
            }
            return DesTrees;
        }
        #region Result
        /// <summary>
        /// Success and Fail are called on this single instance each time GetValue runs.
        /// </summary>
        Result<Dictionary<long, Dictionary<long, List<long>>>> _Result = new Result<Dictionary<long, Dictionary<long, List<long>>>>();
        public Result<Dictionary<long, Dictionary<long, List<long>>>> Result { get => _Result; private set => _Result = value; }
        public Result<Dictionary<long, Dictionary<long, List<long>>>> GetValue()
        {
            try
            {
                // The IDs come from BatchTree.GetSelectedID, not from DesTrees or the GetTreeData
                // callbacks.
                Dictionary<long, Dictionary<long, List<long>>> planIDs = BatchTree.GetSelectedID();
                // A null or empty selection fails with "未选中" followed by the binder text of the
                // current level.
                if (planIDs == null || planIDs.Count == 0)
                {
                    return this.Result.Fail("未选中" + BatchTreenType.GetAttachBinderData());
                }
                else
                {
                    return this.Result.Success(planIDs);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as a failure with a pooled message string
                // instead of being thrown to the caller.
                LogProvider.Logger.Error("ModuleBatchCopy", ex);
                return this.Result.Fail(StringConstantPool.GetString("OxHA0Og8Zx"));
            }
        }
        public void SetValue(Dictionary<long, Dictionary<long, List<long>>> data)
        {

        }
        #endregion

        /// <summary>
        /// Overrides the base ResultFilter by returning GetValue's Result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
