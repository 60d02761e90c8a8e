/*
 * Provides a popup editor for age targeting that produces an MHostingAge value with one of three
 * modes: no limit (type 0), preset age brackets (type 1) or a single custom min/max range (type
 * 2). The type selector's Selected event shows the panel that matches the chosen mode. GetValue
 * reads whichever panel matches the selected type, validates it and returns success or failure
 * through the shared Result instance. SetValue does the reverse, and it uses each bracket's Min as
 * the checkbox key so that a saved value selects the same brackets again.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using Prilarix.Common;
    using Prilarix.Control;
    using QuaveNor.Feed.Kuaishou.Model;
    using System.Linq;

    /// <summary>
    /// 年龄
    /// </summary>
    public partial class ModuleHostingAge : UserControlPopup, IResultFilter<MHostingAge>
    {
        /// <summary>
        /// 结果值
        /// </summary>
        private readonly Result<MHostingAge> result = null;

        /// <summary>
        /// 初始化
        /// </summary>
        public ModuleHostingAge()
        {
            // Created before InitializeComponent and never replaced, so every GetValue call builds
            // its outcome from this one instance.
            this.result = new Result<MHostingAge>();
            this.InitializeComponent();
            // Both detail panels start hidden and only the type selector's Selected handler
            // reveals one, which matches the "no limit" default.
            this.JwGroupBox_AgeRange.Visibility = Visibility.Collapsed;
            this.StackPanel_Age.Visibility = Visibility.Collapsed;
            this.JwGroupBox_AgeType.Selected += new Action<Prilarix.Common.KeyValueItem>(this.JwGroupBox_AgeType_Selected);
        }

        /// <summary>
        /// 选中回调
        /// </summary>
        /// <param name="data">数据</param>
        private void JwGroupBox_AgeType_Selected(Prilarix.Common.KeyValueItem data)
        {
            // Key "0" hides both panels, key "1" shows only the bracket group, and any other key
            // is treated as the custom range and shows only the min/max panel.
            if (data.EqualsKey("0"))
            {
                // 不限
                this.JwGroupBox_AgeRange.Visibility = Visibility.Collapsed;
                this.StackPanel_Age.Visibility = Visibility.Collapsed;
                return;
            }

            if (data.EqualsKey("1"))
            {
                // 年龄段
                this.JwGroupBox_AgeRange.Visibility = Visibility.Visible;
                this.StackPanel_Age.Visibility = Visibility.Collapsed;
                return;
            }
            else
            {
                // 详细年龄
                this.JwGroupBox_AgeRange.Visibility = Visibility.Collapsed;
                this.StackPanel_Age.Visibility = Visibility.Visible;
                return;
            }
        }

        /// <summary>
        /// 结果值
        /// </summary>
        public Result<MHostingAge> Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<MHostingAge> GetValue()
        {
            var item = new MHostingAge();
            var list = new List<Age>();

            // The selected key picks the mode. In no-limit mode nothing is added to the list, so
            // Age ends up as an empty array.
            if ("0".Equals(this.JwGroupBox_AgeType.GetSelectedKey()))
            {
                // 不限
                item.AgeType = 0;
            }
            else if ("1".Equals(this.JwGroupBox_AgeType.GetSelectedKey()))
            {
                // 年龄段
                item.AgeType = 1;
                var keys = this.JwGroupBox_AgeRange.GetSelectedKeys<int>();
                // Selecting no bracket at all fails the whole result instead of returning an empty
                // list.
                if (keys.Count == 0)
                {
                    return this.Result.Fail("请选择地区定向 注：投放地区选择全国时地域包设置失效");
                }
                foreach (var key in keys)
                {
                    // Each checkbox key is the lower bound of its bracket and maps to a fixed
                    // range. For example, keys 24 and 50 give [24–30] and [50–100]. Keys not
                    // listed here add nothing.
                    switch (key)
                    {
                        case 18:
                            list.Add(new Age
                            {
                                Min = 18,
                                Max = 23
                            });
                            break;
                        case 24:
                            list.Add(new Age
                            {
                                Min = 24,
                                Max = 30
                            });
                            break;
                        case 31:
                            list.Add(new Age
                            {
                                Min = 31,
                                Max = 40
                            });
                            break;
                        case 41:
                            list.Add(new Age
                            {
                                Min = 41,
                                Max = 49
                            });
                            break;
                        case 50:
                            list.Add(new Age
                            {
                                Min = 50,
                                Max = 100
                            });
                            break;
                    }
                }
            }
            else
            {
                // 详细年龄
                item.AgeType = 2;
                // Both bounds are first compared as raw control values, and then converted to int
                // with 0 as the fallback.
                if (this.JwTextBoxNumberInteger_AgeMin.Value > this.JwTextBoxNumberInteger_AgeMax.Value)
                {
                    return this.Result.Fail("详细年龄中最小年龄大于了最大年龄");
                }
                var min = MyConvert.ToInt(this.JwTextBoxNumberInteger_AgeMin.Value, 0);
                var max = MyConvert.ToInt(this.JwTextBoxNumberInteger_AgeMax.Value, 0);
                // The span must be at least 5 years. For example, 20–24 fails (difference 4) and
                // 20–25 passes.
                if (max - min < 5)
                {
                    return this.Result.Fail("详细年龄中最大年龄至少比最小年龄大5岁");
                }
                list.Add(new Age
                {
                    Min = min,
                    Max = max
                });
            }

            item.Age = list.ToArray();
            return this.Result.Success(item);
        }

        /// <summary>
        /// 结果过滤
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MHostingAge data)
        {
            // A null value is treated the same as type 0, so the editor falls back to "no limit".
            if (data == null || data.AgeType == 0)
            {
                this.JwGroupBox_AgeType.SetSelectedByKey("0");
                return;
            }

            if (data.AgeType == 1)
            {
                // 年龄段
                foreach (var item in data.Age)
                {
                    // Each stored bracket is matched back to its checkbox by its Min, which
                    // mirrors the keys GetValue maps from.
                    this.JwGroupBox_AgeRange.SetSelectedByKey<int>(item.Min.GetValueOrDefault());
                }
            }
            else
            {
                // 详细年龄
                this.JwTextBoxNumberInteger_AgeMin.Value = data.Age[0].Min.Value;
                this.JwTextBoxNumberInteger_AgeMax.Value = data.Age[0].Max.Value;
            }
            // The type key is selected after the panel values are filled in.
            this.JwGroupBox_AgeType.SetSelectedByKey($"{data.AgeType}");
        }
    }
}
