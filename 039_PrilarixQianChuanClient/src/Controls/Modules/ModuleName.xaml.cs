/*
 * Edits one name in a popup: the text is trimmed, passed through StringHelper.ReplaceSpecialChar,
 * and its byte count under Encoding.Default drives a counter label as the user types. SetTipName
 * sets the watermark, the byte limit kept in the label's Total and whether empty is allowed.
 * GetValue then applies those rules, and ResultFilter passes its outcome to the popup base.
 */
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Models;
using System;
using System.Windows.Controls;
using Prilarix.QianChuan.Client.Controls.Interface;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
	public partial class ModuleName : UserControlPopup, IResultFilter<string>
	{
		/// <summary>
		/// Used as both the watermark and the prefix of error messages; it keeps its default unless
		/// SetTipName gets a non-empty value.
		/// </summary>
		private string _nameTips;
		private bool _isEmpty;

		//结果
		public Result<string> Result { get; private set; }
		public ModuleName()
		{
			_nameTips = "名称"; //默认提示名称

            Result = new Result<string>();

			this.InitializeComponent();

			//文本改变
			JwTextBox_Name.TextChanged += (a, b) =>
			{
				string name = JwTextBox_Name.Text.Trim();
				name = StringHelper.ReplaceSpecialChar(name);
				// Counts bytes, not characters, so a character encoded as several bytes adds more
				// than one; "abc" counts 3.
				int byteLength = System.Text.Encoding.Default.GetByteCount(name);
				JwLabelCount_NameCount.Number = byteLength;
			};
		}

		/// <summary>
		/// 设置
		/// </summary>
		/// <param name="tipName">建议名称</param>
		/// <param name="limitCount">限制的最大字数</param>
		/// <param name="isEmpty">是否允许为空</param> 
		public void SetTipName(string tipName, int limitCount,bool isEmpty = false)
		{
		 
			if (!string.IsNullOrEmpty(tipName)) _nameTips = tipName;

			// A zero or negative limit leaves the label's existing Total unchanged.
			if (limitCount > 0)
			{
				JwLabelCount_NameCount.Total = limitCount;
			}

			_isEmpty = isEmpty; 

			this.JwTextBox_Name.Watermark = _nameTips;
		}



		  
		public Result<string> GetValue()
		{ 
			string name = JwTextBox_Name.Text.Trim();
			name = StringHelper.ReplaceSpecialChar(name);

			//是否允许为空
			if (_isEmpty == false)
			{
				if (string.IsNullOrEmpty(name))
				{
					return Result.Fail(_nameTips + "不能为空。");
				}
			}


			int byteLength = System.Text.Encoding.Default.GetByteCount(name);
			// Uses the same byte measure as the live counter; with Total 10, a 12-byte name fails.
			if (byteLength > JwLabelCount_NameCount.Total)
			{
				return Result.Fail(_nameTips + "最大长度不能超过" + JwLabelCount_NameCount.Total.ToString() + "字节。");
			}

			return Result.Success(name);
		}

		public void SetValue(string data)
		{
			if (data == null) data = string.Empty;
			JwTextBox_Name.Text = data;
			int byteLength = System.Text.Encoding.Default.GetByteCount(data);
			JwLabelCount_NameCount.Number = byteLength;
		}

		public override IResult ResultFilter()
		{
			return GetValue();
		}
	}
}
