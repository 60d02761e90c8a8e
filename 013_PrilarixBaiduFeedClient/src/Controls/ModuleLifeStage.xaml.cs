/*
 * Builds a life-stage targeting string from three group boxes: a type choice, the life-stage tags,
 * and a set of child tags that is shown only while stage 4 is chosen. Selection handlers toggle
 * the visibility of the dependent boxes, and GetValue relies on that visibility to decide whether
 * to read the child tags. GetValue returns a comma-joined list of int keys, with 0 meaning no
 * restriction. SetValue takes a JSON int array and splits it back into stage and child selections.
 */
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleLifeStage : UserControlPopup, IResultFilter<string>
    {
        private readonly Result<string> mResult = new Result<string>();

        public ModuleLifeStage()
        {
            InitializeComponent();
            JwGroupBox_Types.Selected += Gottypekv;
            JwGroupBox_LifeStages.Selected += LifeStages_Selected;
            JwGroupBox_LifeStages.Unselected += LifeStages_Unselected;
        }

        /// <summary>
        /// Hides the child tags when stage 4 is deselected; other keys leave visibility alone, and
        /// any failure is only logged.
        /// </summary>
        private void LifeStages_Unselected(KeyValueItem a)
        {
            try
            {
                if (a.EqualsKey("4"))
                {
                    JwGroupBox_Childrens.Visibility = Visibility.Collapsed;
                }
            }
            catch(Exception ex)
            {
                Log4Cs.Logger.Error("Unselected Error",ex);
            }
        }

        private void LifeStages_Selected(KeyValueItem a)
        {
            try
            {
                if (a.EqualsKey("4"))
                {
                    JwGroupBox_Childrens.Visibility = Visibility.Visible;   
                }
            }
            catch (Exception ex)
            {
                Log4Cs.Logger.Error("Selected Error", ex);
            }
        }

        /// <summary>
        /// Type key 1 shows the stage box and shows the child box again if stage 4 is still
        /// selected from before; any other type hides both.
        /// </summary>
        private void Gottypekv(KeyValueItem a)
        {
            try
            {
                if (a.EqualsKey("1"))
                {
                    JwGroupBox_LifeStages.Visibility = Visibility.Visible;
                    if (JwGroupBox_LifeStages.GetSelectedKeys<string>().Contains("4"))
                    {
                        JwGroupBox_Childrens.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    JwGroupBox_LifeStages.Visibility = Visibility.Collapsed;
                    JwGroupBox_Childrens.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                Log4Cs.Logger.Error("Gottypekv Error", ex);
            }
        }

        public void SetShow(int curNum)
        {
            SetDesc("已有" + curNum.ToString() + "个标签被选中");
        }
        public Result<string> Result
        {
            get { return mResult; }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public Result<string> GetValue()
        {
            List<int> lSelToast = new List<int>();
            if (JwGroupBox_Types.GetSelectedKey().Equals("0"))
            {
                lSelToast.Add(0);
            }
            else
            {
                List<int> lSelTags = JwGroupBox_LifeStages.GetSelectedKeys<int>();
                if (lSelTags == null || lSelTags.Count == 0)
                {
                    return Result.Fail("请至少选择一个生命周期标签！");
                }
                lSelToast.AddRange(lSelTags);
                // Child tags are checked only when their box is visible, which the handlers tie to
                // stage 4 being selected under type 1.
                if (JwGroupBox_Childrens.Visibility == Visibility.Visible)
                {
                    List<int> lSelTag1 = JwGroupBox_Childrens.GetSelectedKeys<int>();
                    if (lSelTag1 == null || lSelTag1.Count == 0)
                    {
                        return Result.Fail("请至少选择一个孕婴童标签！");
                    }
                    // Picking all four child tags is the same as the whole of stage 4, so 4 is
                    // kept; a partial pick replaces 4 with the chosen child keys, so stages {1,4}
                    // with children {401,402} give "1,401,402".
                    if (lSelTag1.Count != 4)
                    {
                        lSelToast.Remove(4);
                        lSelToast.AddRange(lSelTag1);
                    }
                }

                // Four stage keys that include 4, such as {1,2,3,4} with all children chosen,
                // collapse to 0 (no restriction); a list that holds child keys instead of 4 is not
                // collapsed.
                if (lSelToast.Count == 4 && lSelToast.Contains(4))
                {
                    lSelToast.Clear();
                    lSelToast.Add(0);
                }
            }
            return Result.Success(string.Join(",", lSelToast));
        }

        public void SetValue(string value)
        {
            // Null, empty or the JSON text "[0]" select the unrestricted type; any other value is
            // parsed as a JSON int array.
            if (string.IsNullOrEmpty(value) || value.Equals("[0]"))
            {
                JwGroupBox_Types.SetSelectedByKey<string>("0");
            }
            else
            {
                JwGroupBox_Types.SetSelectedByKey<string>("1");
                List<int> targetStage = MyJson.Deserialize<List<int>>(value.ToString());
                List<int> targetStageList = new List<int>();    //生命周期
                List<int> targetStageList1 = new List<int>();   //孕婴童

                foreach (int ls in targetStage)
                {
                    // Keys above 100 are child tags and the rest are stages. For example, input
                    // [1,401] selects stage 1, adds stage 4 because 401 starts with the digit 4,
                    // and selects child 401.
                    if (ls > 100)
                    {
                        targetStageList1.Add(ls);
                    }
                    else
                    {
                        targetStageList.Add(ls);
                    }

                    if (ls.ToString().StartsWith("4"))
                    {
                        targetStageList.Add(4);
                    }

                    // A bare 4 means the whole stage, so all four child keys 401 to 404 are
                    // selected, which GetValue reads back as 4.
                    if (ls == 4)
                    {
                        int[] intArray = new int[] { 401, 402, 403, 404 };
                        for (int i = 0; i < 4; i++)
                        {
                            targetStageList1.Add(intArray[i]);
                        }
                    }
                }
                JwGroupBox_LifeStages.SetSelectedByKey<int>(targetStageList.ToArray());
                JwGroupBox_Childrens.SetSelectedByKey<int>(targetStageList1.ToArray());
            }
        }
    }
}
