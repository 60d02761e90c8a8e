/*
 * A popup that loads an industry hierarchy for an account into a union box and returns the chosen
 * industry together with its ancestors. GetIndustry first reads rows from the local industry table
 * and falls back to the Qianchuan tools industry API when that yields nothing. Each row becomes a
 * KeyValueUnionItem whose Parent holds the id of the level above it, so items form chains from
 * level 3 to level 2 to level 1. GetValue walks those Parent links upward from the selection to
 * build a dash-joined description and fill the first, second and third industry ids, while
 * SetValue restores a selection from the third id alone.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using Prilarix.Common;
using static Prilarix.Data.V3.QianChuan;
using Prilarix.Data.V3;
using ToolsAdIndustryGet = QuaveNor.Model.ToolsAdIndustryGet;
using ToolsAdIndustryGetItem = QuaveNor.Model.ToolsAdIndustryGetItem;

namespace Prilarix.QianChuan.Client.Controls.Target.Control.IdeaType
{
    /// <summary>
    /// Interaction logic for ThirdIndustryId.xaml
    /// </summary>
    public partial class ThirdIndustryId : UserControlPopup, IResultFilter<ThirdIndustryIdData>
    {
        /// <summary>
        /// Picks the local database index in GetLocalIndustry and is passed as the advertiser id,
        /// so the constructor assigns it before InitData runs.
        /// </summary>
        public long AccId { get; set; }
        
        public ThirdIndustryId(long aAccId)
        {
            AccId = aAccId;
            // Must run before InitData, because MyJwUnionBox is created by the XAML.
            InitializeComponent();

            InitData();//加载第三行业数据
        }

        private void InitData()
        {
            try
            {
                // Any database or HTTP exception is logged and swallowed, which leaves the box
                // without data.
                MyJwUnionBox.SetDataSource(GetIndustry(AccId));

            }
            catch (Exception e)
            {
                MyLogger.Logger.Error("初始化ThirdIndustryId数据异常：", e);
            }
        }

        private List<KeyValueUnionItem> GetIndustry(long advertiserId)
        {
            List<KeyValueUnionItem> list = GetLocalIndustry(advertiserId);
            // The local query never returns null, so the fallback runs only when the table is
            // empty. GetFromHTTP returns null on a failed status, and that null is handed on to
            // SetDataSource.
            if (list == null || list.Count == 0)
            {
                list = GetFromHTTP(advertiserId);
            }

            return list;
        }

        /// <summary>
        /// 本地数据库获取行业数据
        /// </summary>
        /// <param name="advertiserId"></param>
        /// <returns></returns>
        private List<KeyValueUnionItem> GetLocalIndustry(long advertiserId)
        {
            List<KeyValueUnionItem> dataUnion = new List<KeyValueUnionItem>(); //结果集

            // Reads every row of the industry table, with no filter, from the database chosen by
            // AccId.
            foreach (DataReaderItem read in MaterialToolsIndustry.Select(
                     MaterialToolsIndustry.Level,
                     MaterialToolsIndustry.FirstIndustryId,
                     MaterialToolsIndustry.SecondIndustryId,
                     MaterialToolsIndustry.IndustryId,
                     MaterialToolsIndustry.IndustryName)
                     .ExecuteDataReader(DBKeyHelper.GetDBIndex(AccId)).Read())
            {
                //根据接口行业值动态填充
                KeyValueUnionItem item = new KeyValueUnionItem();

                //获取对应行业层级
                if (MyConvert.ToInt(read[MaterialToolsIndustry.Level], 0) == 1)
                {
                    item.Key = read[MaterialToolsIndustry.IndustryId].ToString();
                    item.Value = read[MaterialToolsIndustry.IndustryName].ToString();
                    item.Parent = null;
                }
                else if (MyConvert.ToInt(read[MaterialToolsIndustry.Level], 0) == 2)
                {
                    item.Key = read[MaterialToolsIndustry.IndustryId].ToString();
                    item.Value = read[MaterialToolsIndustry.IndustryName].ToString();
                    // A level-2 row points at its first-level id, while a level-1 row has a null
                    // Parent and ends the upward walk in GetValue.
                    item.Parent = read[MaterialToolsIndustry.FirstIndustryId].ToString();
                }
                else if (MyConvert.ToInt(read[MaterialToolsIndustry.Level], 0) == 3)
                {
                    item.Key = read[MaterialToolsIndustry.IndustryId].ToString();
                    item.Value = read[MaterialToolsIndustry.IndustryName].ToString();
                    // A level-3 row points at its second-level id, giving the chain third to
                    // second to first.
                    item.Parent = read[MaterialToolsIndustry.SecondIndustryId].ToString();
                }

                // A row whose level is not 1, 2 or 3, including an unparsable level that converts
                // to 0, is still added with Key, Value and Parent left unset.
                dataUnion.Add(item);
            }
            return dataUnion;
        }

        private List<KeyValueUnionItem> GetFromHTTP(long advertiserId)
        {
            List<KeyValueUnionItem> dataUnion = new List<KeyValueUnionItem>(); //结果集

            ReturnArray<ToolsAdIndustryGetItem> result = QuaveNor.Feed.Qianchuan.Tools.ListToolsIndustry(advertiserId, new ToolsAdIndustryGet()
            {
                Type = "baseline"
            });

            if (result.Status != EStatus.Ok)
            {
                // A null result here makes GetIndustry return null.
                return null;
            }

            // Fields are mapped exactly as in GetLocalIndustry, so both sources build the same
            // Parent chains.
            foreach (ToolsAdIndustryGetItem item in result.Datas)
            {
                //根据接口行业值动态填充
                KeyValueUnionItem unionItem = new KeyValueUnionItem();
                //获取对应行业层级
                if (MyConvert.ToInt(item.Level, 0) == 1)
                {
                    unionItem.Key = item.IndustryId.ToString();
                    unionItem.Value = item.IndustryName.ToString();
                    unionItem.Parent = null;
                }
                else if (MyConvert.ToInt(item.Level, 0) == 2)
                {
                    unionItem.Key = item.IndustryId.ToString();
                    unionItem.Value = item.IndustryName.ToString();
                    unionItem.Parent = item.FirstIndustryId.ToString();
                }
                else if (MyConvert.ToInt(item.Level, 0) == 3)
                {
                    unionItem.Key = item.IndustryId.ToString();
                    unionItem.Value = item.IndustryName.ToString();
                    unionItem.Parent = item.SecondIndustryId.ToString();
                }

                dataUnion.Add(unionItem);
            }
            return dataUnion;
        }

        public   Result<ThirdIndustryIdData> Result { get; private set; } = new Result<ThirdIndustryIdData>();

        /// <summary>
        ///  得到行业信息
        /// </summary>
        /// <returns></returns>
        public  Result<ThirdIndustryIdData> GetValue()
        {
            ThirdIndustryIdData returnData = new ThirdIndustryIdData();

            List<int> industryids = new List<int>();
            JwUnionBoxItem selectItem = MyJwUnionBox.GetSelectedItem();

            if (selectItem != null)
            {
                // The selection's own key is the provisional third id. The loop below adds only
                // ancestors, never the selection itself.
                returnData.ThirdIndustryId = MyConvert.ToInt( selectItem.Key);
                returnData.IndustryDesc = selectItem.Value;

                // Example: selecting level-3 item C, whose parent is B and whose grandparent is
                // root A, gives industryids [B, A] and the description "A-B-C". The walk stops
                // when a key is not found or a Parent is null.
                JwUnionBoxItem item = MyJwUnionBox.GetItemByKey(selectItem.Parent);
                while (item != null)
                {
                    industryids.Add(MyConvert.ToInt(item.Key));

                    returnData.IndustryDesc = $"{item.Value}-{returnData.IndustryDesc}";
                    if (item.Parent == null)
                    {
                        break;
                    }
                    item = MyJwUnionBox.GetItemByKey(item.Parent);

                }

                // With three ancestors, all three ids come from the ancestor list, which replaces
                // the third id that was taken from the selection.
                if (industryids.Count == 3)
                {
                    returnData.FirstIndustryId =MyConvert.ToInt( industryids[2]);
                    returnData.SecondIndustryId =MyConvert.ToInt( industryids[1]);
                    returnData.ThirdIndustryId =MyConvert.ToInt( industryids[0]);
                }
                else if (industryids.Count == 2)
                {
                    // The usual case for a level-3 selection: the first id is the farthest
                    // ancestor, the second id is the direct parent, and the third id keeps the
                    // selection key.
                    returnData.FirstIndustryId =MyConvert.ToInt( industryids[1]);
                    returnData.SecondIndustryId =MyConvert.ToInt( industryids[0]);
                }
                else if (industryids.Count == 1)
                {
                    // A selection with a single ancestor; a root with no ancestors skips this.
                    returnData.FirstIndustryId =MyConvert.ToInt(industryids[0]);
                }


                return Result.Success(returnData);
            }
            else
            {
                // A failure result is returned when nothing is selected, so callers must check the
                // status before reading the data.
                return Result.Fail("请选择行业");
            }


        }

        /// <summary>
        /// Popup result hook that just delegates to GetValue, so validation and id resolution
        /// happen in one place.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public  void SetValue(ThirdIndustryIdData data)
        {
            if (data != null)
            {
                // Only ThirdIndustryId is used, because the box finds ancestors through Parent
                // links. A null data leaves the current selection unchanged.
                MyJwUnionBox.SetSelectedKey(data.ThirdIndustryId.ToString());
            }
        }
    }
}
