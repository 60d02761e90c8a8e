/*
 * A popup that lets the user pick device brands from a list built from the EDeviceBrand enum and
 * preselects the brands whose numeric values are passed to the constructor. For the ANDROID type
 * the DB_IOS brand is left out. ResultFilter hands the current selection back through GetValue.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class DeviceBrand : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        /// <summary>
        /// Read by DataSource to decide whether DB_IOS is listed, so it is set in the constructor
        /// before SetData runs.
        /// </summary>
        private EDeviceBrandType _EDeviceBrandType;
        public DeviceBrand(EDeviceBrandType type, params int[] datas)
        {
            InitializeComponent();
            _EDeviceBrandType = type;
            SetData(datas);
        }

        private void SetData(params int[] datas)
        {
            try
            {
                MyJwUnionBox.SetDataSource(DataSource());
                // Each int is turned into its string so it matches the Key strings built in
                // DataSource; for example, 3 selects the brand whose enum value is 3.
                MyJwUnionBox.SetSelectedKeys(datas.Select(t => t.ToString()).ToArray());

                // 普通按钮控件的单击事件
                JwButton_All.Click += JwButton_All_Click;

            }
            catch (Exception ex) { Prilarix.TouTiao.Log.Error("加载数据源异常：", ex); }
        }

        /// <summary>
        /// Every EDeviceBrand value becomes one item, with its description as Value and its
        /// underlying integer as Key, in enum declaration order.
        /// </summary>
        List<KeyValueUnionItem> DataSource()
        {
            List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
            foreach (var item in Enum.GetValues(typeof(EDeviceBrand)))
            {
                if (_EDeviceBrandType == EDeviceBrandType.ANDROID && (EDeviceBrand)item == EDeviceBrand.DB_IOS)
                    continue;
                list.Add(new KeyValueUnionItem
                {
                    Value = ((EDeviceBrand)item).ToDesc(),
                    Key = ((int)item).ToString(),
                });
            }
            return list;
        }

        private void JwButton_All_Click(object sender, RoutedEventArgs e)
        {
            // Selects everything at level 0 of the box.
            MyJwUnionBox.SetLevelSelected(0);
        }

        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();

        public Result<List<KeyValueUnionItem>> GetValue()
        {
            // The selected items are copied into a fresh list. A null or empty selection yields an
            // empty list rather than null.
            List<KeyValueUnionItem> rt = new List<KeyValueUnionItem>();
            var u = MyJwUnionBox.GetSelectedItems();
            if (u != null)
            {
                if (u.Count > 0)
                {
                    foreach (var item in u)
                    {
                        rt.Add(item);
                    }
                }
            }
            return Result.Success(rt);
        }

        public void SetValue(List<KeyValueUnionItem> data)
        {

        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
