/*
 * Popup that reads a single bid from TextBox_Bid into an MBid. SetShow has to run first: it stores
 * the bid type and the deep flag and sets the box limits, and GetValue then uses them to choose
 * which field receives the value.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// ModuleBid.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleBid : UserControlPopup, IResultFilter<MBid>
	{
		//深层转化
		public bool IsDeep { get; set; } = false;
		/// <summary>
		/// Only SetShow assigns this, so until it runs the property holds the enum's default.
		/// </summary>
		private EBidType BidType { get; set; }

		public Result<MBid> Result { get; private set; } = new Result<MBid>();

		public ModuleBid()
		{
			InitializeComponent();
		}


		public override IResult ResultFilter()
		{
			return GetValue();
		}

		public Result<MBid> GetValue()
		{
			MBid a = new MBid();
			// Zero or negative input is rejected before conversion.
			if (TextBox_Bid.Value <= 0)
			{
				return Result.Fail("出价不能为0");
			}
			var val = MyConvert.ToDouble(TextBox_Bid.Value, 0);

			if (IsDeep)
			{
				a.DeepConversionBid = val;
			}
			else
			{
				a.Bid = 0;
				a.CpaBid = 0;//后台这两个字段值只能选其中一个传,不能两个都有
				// Oc and AppHide write to CpaBid and every other type writes to Bid. In deep mode
				// only DeepConversionBid is filled.
				if (BidType == EBidType.Oc
					|| BidType == EBidType.AppHide)
				{
					a.CpaBid = val;
				}
				else
				{
					a.Bid = val;
				}
			}

			return Result.Success(a);
		}

		/// <summary>
		/// Empty, so calling this changes nothing.
		/// </summary>
		public void SetValue(MBid data)
		{
		}

		public void SetShow(int m_number, EBidType aBidType,bool isDeep)
		{
			BidType = aBidType;
			IsDeep = isDeep;
			// Oc or deep mode allows 1 to 10000 when deep and 1 to 3000 otherwise; other types
			// allow 0.2 to 100.
			if(BidType == EBidType.Oc|| IsDeep)
			{
				TextBox_Bid.MinValue = 1;
				if (IsDeep)
				{
					TextBox_Bid.MaxValue = 10000;
				}
				else
				{
					TextBox_Bid.MaxValue = 3000;
				}
			}
			else
			{
				TextBox_Bid.MinValue = 0.2m;
				TextBox_Bid.MaxValue = 100m;
			}
			SetDesc($"已选<{m_number}/1个>");
		}
	}
}
