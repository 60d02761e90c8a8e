/*
 * Fills a multi-level selection box with the category tree and reports the chosen entries as a
 * filter result. The constructor creates Result, builds the UI, then loads the flat category
 * dictionary, turns each entry into a key/value item linked to its parent id, and hands the list
 * to MyJwUnionBox. Three buttons each pass one level number to the box, and GetValue collects the
 * selected items of levels 2, 1 and 0 into one list for ResultFilter.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using ClassifyItem = QuaveNor.ClassifyItem;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedClassifyEnum = QuaveNor.BaiduFeedClassifyEnum;
using System.Windows.Controls;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	/// <summary>
	/// 行业分类
	/// </summary>
	public partial class AppCategory : UserControlPopup, IResultFilter<List<Prilarix.Common.KeyValueUnionItem>>
	{
		public long AccId { get; set; }
		public AppCategory(long aAccId)
			: base()
		{
			Result = new Prilarix.Baidu.Feed.Client.Controls.Result<List<Prilarix.Common.KeyValueUnionItem>>();
			AccId = aAccId;
			InitializeComponent();
			initAppCategory();
		}

		/// <summary>
		/// 初始化行业分类
		/// </summary>
		void initAppCategory()
		{
			// Any failure while loading categories or wiring the buttons is logged and swallowed,
			// so the popup still opens with whatever was set up before the error.
			try
			{
				//获取行业分类
				MyJwUnionBox.SetDataSource(getCategoryparentChilren(AccId));

				//全选取消
				JwButton_All_0.Click += new RoutedEventHandler(JwButton_All_0_Click);
				JwButton_All_1.Click += new RoutedEventHandler(JwButton_All_1_Click);
				JwButton_All_2.Click += new RoutedEventHandler(JwButton_All_2_Click);
			}
			catch (Exception ex)
			{
				QuaveNor.SdkLog.Log.Error(SdkMessageResource.AppError, ex);
			}
		}

		/// <summary>
		/// Flattens the category dictionary into key/value items: Key is the numeric id as text,
		/// Value is its description, and Parent holds the parent id. For example, an entry with id
		/// 12, level 2 and pId 3 becomes Key "12", Parent "3". The accId argument is not read.
		/// </summary>
		List<Prilarix.Common.KeyValueUnionItem> getCategoryparentChilren(long accId)
		{
			List<Prilarix.Common.KeyValueUnionItem> kvs = new List<Prilarix.Common.KeyValueUnionItem>();
			//返回ClassifyItem类型的字典
			Dictionary<int, ClassifyItem> r = BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.Category);
			//Key-Id, Value-Item
			foreach (KeyValuePair<int, ClassifyItem> v in r)
			{
				var t = new KeyValueUnionItem();
				t.Key = v.Key.ToString();
				t.Value = v.Value.desc;
				// Level 1 entries get no Parent value.
				if (v.Value.level != 1)
				{
					t.Parent = v.Value.pId.ToString();
				}
				kvs.Add(t);
			}
			return kvs;
		}

		void JwButton_All_1_Click(object sender, RoutedEventArgs e)
		{
			MyJwUnionBox.SetLevelSelected(1);
		}
		void JwButton_All_0_Click(object sender, RoutedEventArgs e)
		{
			MyJwUnionBox.SetLevelSelected(0);
		}
		void JwButton_All_2_Click(object sender, RoutedEventArgs e)
		{
			MyJwUnionBox.SetLevelSelected(2);
		}

		public Result<List<Prilarix.Common.KeyValueUnionItem>> Result { get; private set; }

		public Result<List<Prilarix.Common.KeyValueUnionItem>> GetValue()
		{
			List<Prilarix.Common.KeyValueUnionItem> reVal = new List<Prilarix.Common.KeyValueUnionItem>();
			// Levels are read from 2 down to 0, so the returned list holds level-2 selections
			// first, then level 1, then level 0.
			List<Prilarix.Common.KeyValueUnionItem> levelTwo = MyJwUnionBox.GetSelectedItems(2);
			List<Prilarix.Common.KeyValueUnionItem> levelOne = MyJwUnionBox.GetSelectedItems(1);
			List<Prilarix.Common.KeyValueUnionItem> levelZero = MyJwUnionBox.GetSelectedItems(0);
			foreach (var item in levelTwo)
			{
				reVal.Add(item);
			}
			foreach (var item in levelOne)
			{
				reVal.Add(item);
			}
			foreach (var item in levelZero)
			{
				reVal.Add(item);
			}
			return this.Result.Success(reVal);
		}
		public void SetValue(List<Prilarix.Common.KeyValueUnionItem> data)
		{
		}

		public override IResult ResultFilter()
		{
			return this.GetValue();
		}
	}
}
