/*
 * Holds one audience row for a lite grid, keyed by its audience name.
 */
using System;
namespace Prilarix.Baidu.Feed.Client.Controls
{
	public class MDataGridItem : Prilarix.ExControl.ExGridLiteItem
	{
		public long AccountId
		{
			get;
			set;
		}

		public string AudienceID
		{
			get;
			set;
		}

		public string Range
		{
			get;
			set;
		}

		public string AudienceName
		{
			get;
			set;
		}

		public int[] Ftypes
		{
			get;
			set;
		}

		public int DeliveryType
		{
			get;
			set;
		}

		public string AudienceType
		{
			get;
			set;
		}

		public string MD5
		{
			get;
			set;
		}

		public bool IsShop
		{
			get
			{
				// True only on an exact, ordinal match of AudienceType against this fixed literal;
				// a null type gives false.
				return AudienceType == "店铺访客";
			}
		}

		/// <summary>
		/// Rows with the same AudienceName share one key.
		/// </summary>
		public override string GetKey()
		{
			return AudienceName;
		}

		public  MDataGridItem()
		{
		}
	}
}
