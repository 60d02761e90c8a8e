/*
 * A popup control for choosing an age-targeting mode: no limit (key "0"), standard age brackets
 * (key "1") shown as buttons built from the ModuleAge enum source, or a custom range (key "2")
 * picked with two combo boxes. SetValue selects the mode at once but only stores the default range
 * and bracket keys in fields. PageLoaded reads those fields when it builds the buttons and combo
 * lists, so defaults show only if SetValue runs before the control loads. Choosing a left age
 * refills the right combo with ages at least nine years higher. GetValue, which ResultFilter
 * returns, packs the choice into mAgePara strings, where "0" means the field is unrestricted.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleAgeSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAgeSet : UserControlPopup, IResultFilter<mAgePara>
    {
        /// <summary>
        /// Right-hand candidates (27–54 plus 99 for "不限"), filled by PageLoaded; the left-age
        /// handler filters this list to rebuild the right combo.
        /// </summary>
        private List<CustomAgeItem> CustomAges = new List<CustomAgeItem>();
        /// <summary>
        /// Number of standard bracket buttons shown, excluding key 0; GetValue compares the
        /// selected count with it.
        /// </summary>
        private int AllAgesLen = 0;
        /// <summary>
        /// Both defaults are read only in PageLoaded, to work out the initial combo indices.
        /// </summary>
        private Int32 DefCAgeA = 0;  //默认定制最小年龄
        private Int32 DefCAgeB = 0;  //默认定制最大年龄
        /// <summary>
        /// Held until PageLoaded has generated the bracket buttons, then applied to them.
        /// </summary>
        private string[] SelAges = null; //设置进来的已选择的标准年龄

        public ModuleAgeSet()
        {
            InitializeComponent();
            InitFun();
        }

        //事件绑定
        private void InitFun()
        {
            JwGroupBox_AgeType.Selected += JwGroupBox_AgeType_Selected;
            this.Loaded += new RoutedEventHandler(PageLoaded);

            this.ComboBox_FirstAge.DisplayMemberPath = "text";
            this.ComboBox_FirstAge.SelectedValuePath = "Key";
            this.ComboBox_SecondAge.DisplayMemberPath = "text";
            this.ComboBox_SecondAge.SelectedValuePath = "Key";

            // Only the left combo has a handler; the right combo is refilled from it.
            this.ComboBox_FirstAge.SelectionChanged += ComboBox_FirstAge_SelectionChanged;
        }

        //界面控制
        private void JwGroupBox_AgeType_Selected(KeyValueItem args)
        {
            try
            {
                // Any key other than "0", "1" or "2" leaves both panels as they are.
                if (args.EqualsKey("0"))   //不限
                {
                    this.JwGroupBox_Age.Visibility = Visibility.Collapsed;
                    this.Panel_CustomAge.Visibility = Visibility.Collapsed;
                }
                else if (args.EqualsKey("1")) //标准年龄
                {
                    this.JwGroupBox_Age.Visibility = Visibility.Visible;
                    this.Panel_CustomAge.Visibility = Visibility.Collapsed;
                }
                else if (args.EqualsKey("2")) //定制化年龄
                {
                    this.JwGroupBox_Age.Visibility = Visibility.Collapsed;
                    this.Panel_CustomAge.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                log.m_log.Error("ModuleAgeSet::JwGroupBox_AgeType_Selected错误:", ex);
            }         
        }

        //左侧年龄控制
        private void ComboBox_FirstAge_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Ignores selection changes that happen before PageLoaded has filled the candidate
                // list.
                if (CustomAges == null || CustomAges.Count == 0) { return; }
                var key = ComboBox_FirstAge.GetSelectedKey<int>();
                // 0 is not among the offered ages (18–55 and 99), so it is treated as no
                // selection.
                if (key == 0)
                {
                    return;
                }
                // The right age must be at least left + 9, e.g. left 18 gives a right list from 27
                // and left 30 one from 39; left 99 stays 99, so the right list holds only "不限".
                int left = key;
                if (left != 99)
                {
                    left = left + 9;
                }
                this.ComboBox_SecondAge.IsEnabled = true;
                var ListChoice = this.CustomAges.FindAll(p => p.Age >= left);
                this.ComboBox_SecondAge.ItemsSource = null;
                this.ComboBox_SecondAge.ItemsSource = ListChoice.Select(a => new JwComboBoxItem(new KeyValueItem(a.Age.ToString(), a.Name), null));

                // Resets the right choice to the smallest allowed age each time the left age
                // changes.
                this.ComboBox_SecondAge.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                log.m_log.Error("ModuleAgeSet::ComboBox_FirstAge_SelectionChanged错误:", ex);
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //标准年龄
                var DicConData = BaiduFeedEnumManager.GetSource(BaiduFeedEnum.ModuleAge);
                string strtmp = "";
                foreach(var single in DicConData)
                {
                    if(single.Key==0)  //非必要字段，不在界面显示
                    {
                        continue;
                    }
                    AllAgesLen++;
                    // Each shown enum entry becomes a Button with its value as Content and its key
                    // as Tag.
                    strtmp += $@"<Button Content=""{single.Value}"" Tag=""{single.Key}"" />";
                }
                // The buttons are wrapped in a Buttons element in the WPF presentation namespace
                // and handed over as markup text.
                this.JwGroupBox_Age.ItemsText = @"<Buttons xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"">" + strtmp + "</Buttons>";
                if (this.SelAges != null)    //界面初始化之后进行设置
                {
                    this.JwGroupBox_Age.SetSelectedByKey(SelAges);
                }

                //定制年龄
                List<CustomAgeItem> CustomAges_1 = new List<CustomAgeItem>();
                int index_l = 0;
                // index_l counts the ages below DefCAgeA, which is DefCAgeA's own position: 30
                // gives 12 (18–29), so "30岁" is chosen. 0 gives index 0 ("18岁"), and 99 gives 38,
                // the "不限" entry.
                for (int i = 18; i < 56; i++)   //左侧最大年龄需求仅到55
                {
                    CustomAgeItem singlec = new CustomAgeItem();
                    singlec.Name = i.ToString() + "岁";
                    singlec.Age = i;
                    CustomAges_1.Add(singlec);
                    if (this.DefCAgeA > i)
                    {
                        index_l++;
                    }
                }
                // 99 marks "不限" on both sides; GetValue rejects it as the left value.
                CustomAges_1.Add(new CustomAgeItem() { Name = "不限", Age = 99 });
                this.ComboBox_FirstAge.ItemsSource = CustomAges_1.Select(a => new JwComboBoxItem(new KeyValueItem(a.Age.ToString(), a.Name), null));


                List<CustomAgeItem> CustomAges_2 = new List<CustomAgeItem>();  //新建临时变量存储右侧可以选择的值
                int index_r = 0;
                for (int i = 27; i < 55; i++)   //右侧年龄从27岁到54岁
                {
                    CustomAgeItem single = new CustomAgeItem();
                    single.Name = i.ToString() + "岁";
                    single.Age = i;
                    this.CustomAges.Add(single);
                    CustomAges_2.Add(single);
                    // index_r is meant for the list the left-age handler rebuilds from DefCAgeA +
                    // 9, not for the full 27–54 list. With 30 and 45 it counts 39–44, giving 6,
                    // which is "45岁" in a list starting at 39. With 30 and 99 it counts 16, which
                    // lands on "不限".
                    if (this.DefCAgeB > i && i >= this.DefCAgeA + 9)
                    {
                        index_r++;
                    }
                }
                this.CustomAges.Add(new CustomAgeItem() { Name = "不限", Age = 99 });
                CustomAges_2.Add(new CustomAgeItem() { Name = "不限", Age = 99 });
                this.ComboBox_SecondAge.ItemsSource = CustomAges_2.Select(a => new JwComboBoxItem(new KeyValueItem(a.Age.ToString(), a.Name), null));

                // Order matters: setting the left index fires its handler, which rebuilds the
                // right list before index_r is applied to it.
                this.ComboBox_FirstAge.SelectedIndex = index_l;
                this.ComboBox_SecondAge.SelectedIndex = index_r;
            }
            catch (Exception ex)
            { 
                log.m_log.Error("ModuleAgeSet::PageLoaded页面初始化错误:", ex);
            }
        }

        /// <summary>
        /// 设置组件内部显示的数据
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)   //高级定向模块设置已选个数的回显
        {
            // Shows the count as "已选择N个" in the popup's description.
            SetDesc("已选择" + curNum.ToString() + "个");
        }

        public Result<mAgePara> Result { get { return _Result; } }
        private readonly Result<mAgePara> _Result = new Result<mAgePara>();

        /// <summary>
        /// 表单结果校检
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取组件数据
        /// </summary>
        /// <returns></returns>
        public Result<mAgePara> GetValue()
        {
            mAgePara res = new mAgePara();
            // "0" in either field means no restriction for that field.
            res.Age = "0";
            res.CustomAge = "0";
            StringBuilder StrBuilder = new StringBuilder();
            if ("2".Equals(this.JwGroupBox_AgeType.GetSelectedKey())) //定制化年龄
            {
                // Stays 0 if nothing is selected on the left.
                int FirstTemp = 0;
                if (this.ComboBox_FirstAge.SelectedItem != null)
                {
                    FirstTemp = MyConvert.ToInt((this.ComboBox_FirstAge.SelectedItem as JwComboBoxItem).Key);
                }
                // Only the left "不限" is rejected; a right value of 99 passes, e.g. "30,99".
                if(FirstTemp==99)
                { 
                    return this.Result.Fail("未选择年龄，请重新选择");
                }
                int SecondTemp = 0;
                if (this.ComboBox_SecondAge.SelectedItem != null)
                {
                    SecondTemp = MyConvert.ToInt((this.ComboBox_SecondAge.SelectedItem as JwComboBoxItem).Key);
                }
                // Stored as "min,max", e.g. "30,45".
                res.CustomAge = FirstTemp.ToString() + "," + SecondTemp.ToString();
            }
            else if ("1".Equals(this.JwGroupBox_AgeType.GetSelectedKey())) //标准年龄
            {
                var listTemp = this.JwGroupBox_Age.GetSelectedKeys();
                if (listTemp == null || listTemp.Count == 0)
                {
                    return this.Result.Fail("年龄不能为空，两种年龄定向方式必需选择一种");
                }
                // If every bracket is selected, Age stays "0", the same as no limit; otherwise the
                // selected keys are joined, e.g. "1,3".
                if (listTemp.Count != AllAgesLen)
                {
                    string strAge = string.Join(",", listTemp);
                    res.Age = strAge;                
                }               
            }
            else
            {
                // Any other mode yields Age "0", the same as the default set above.
                StrBuilder.Append(0);
                res.Age = StrBuilder.ToString();
            }

            return this.Result.Success(res);
        }

        /// <summary>
        /// 根据输入参数，绑定输入控件的值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(mAgePara data)
        {
            if (data == null)
            {
                return;
            }
            // A custom range takes priority over Age; the values "-1", "0" and "99" count as no
            // custom range.
            if(!string.IsNullOrEmpty(data.CustomAge) && !data.CustomAge.Equals("-1") && !data.CustomAge.Equals("0") && !data.CustomAge.Equals("99"))
            {
                JwGroupBox_AgeType.SetSelectedByKey("2");
                string[] AgesTemp = data.CustomAge.Split(',');
                // A value without a comma still selects custom mode but keeps the defaults at 0,
                // so both combos start at their first entry.
                if(AgesTemp != null && AgesTemp.Length>1)
                {
                    DefCAgeA = MyConvert.ToInt(AgesTemp[0]);
                    DefCAgeB = MyConvert.ToInt(AgesTemp[1]);
                }               
            }
            else if(!string.IsNullOrEmpty(data.Age) && !data.Age.Equals("-2") && !data.Age.Equals("-3") && !data.Age.Equals("0"))
            {
                JwGroupBox_AgeType.SetSelectedByKey("1");
                string[] AgesTemp = data.Age.Split(',');
                this.SelAges = AgesTemp;             
            }
            else
            {
                // Everything else falls back to no limit.
                JwGroupBox_AgeType.SetSelectedByKey("0");
            }
        }
    }
}
