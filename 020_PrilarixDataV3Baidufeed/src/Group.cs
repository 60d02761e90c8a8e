/*
 * Holds the Column handles for a group record, one per field, each returned through a property so
 * that queries are built from these objects rather than from column names typed as strings. None
 * of the fourteen readonly fields is assigned anywhere in this class, so the Column each one holds
 * is filled in from outside it; if nothing fills a field, its getter returns null. The last three
 * columns are the exception to that pattern, as noted where they are declared.
 */
namespace Prilarix.Data.V3.Baidufeed
{
	public class Group : Table
	{
		private readonly Column groupId;

		private readonly Column repeatTag;

		private readonly Column ftypes;

		private readonly Column deliveryType;

		private readonly Column producttypes;

		private readonly Column pause;

		private readonly Column status;

		private readonly Column bidtype;

		private readonly Column bid;

		private readonly Column autoOpt;

		private readonly Column autoOptStrategies;

		private readonly Column autoOptMaxBid;

		private readonly Column updateTime;

		private readonly Column realBid;

		public Column GroupId
		{
			get
			{
				return this.groupId;
			}
		}

		public Column RepeatTag
		{
			get
			{
				return this.repeatTag;
			}
		}

		public Column Ftypes
		{
			get
			{
				return this.ftypes;
			}
		}

		public Column DeliveryType
		{
			get
			{
				return this.deliveryType;
			}
		}

		public Column Producttypes
		{
			get
			{
				return this.producttypes;
			}
		}

		public Column Pause
		{
			get
			{
				return this.pause;
			}
		}

		public Column Status
		{
			get
			{
				return this.status;
			}
		}

		public Column Bidtype
		{
			get
			{
				return this.bidtype;
			}
		}

		public Column Bid
		{
			get
			{
				return this.bid;
			}
		}

		public Column AutoOpt
		{
			get
			{
				return this.autoOpt;
			}
		}

		public Column AutoOptStrategies
		{
			get
			{
				return this.autoOptStrategies;
			}
		}

		public Column AutoOptMaxBid
		{
			get
			{
				return this.autoOptMaxBid;
			}
		}

		public Column UpdateTime
		{
			get
			{
				return this.updateTime;
			}
		}

		public Column RealBid
		{
			get
			{
				return this.realBid;
			}
		}

		/// <summary>
		/// Unlike the fields above, these three are not readonly and have public setters, so any
		/// caller can replace the Column they expose, and the new value is used by every later
		/// query built through this same instance.
		/// </summary>
		private Column aDeeplinkOnly;

		private Column aExcludeTrans;

		private Column aExcludeTransFilterTime;

		public Column ADeeplinkOnly
		{
			get
			{
				return this.aDeeplinkOnly;
			}
			set
			{
				this.aDeeplinkOnly = value;
			}
		}

		public Column AExcludeTrans
		{
			get
			{
				return this.aExcludeTrans;
			}
			set
			{
				this.aExcludeTrans = value;
			}
		}

		public Column AExcludeTransFilterTime
		{
			get
			{
				return this.aExcludeTransFilterTime;
			}
			set
			{
				this.aExcludeTransFilterTime = value;
			}
		}
	}
}
