/*
 * Carries one area's values as a plain settable object with no logic; each property reads and
 * writes its own backing field directly.
 */
namespace QuaveNor.Baidu.Feed.Api
{
	public class CustomArea
	{
		/// <summary>
		/// Nullable, so an unset x, y or r stays null, unlike cid, which defaults to 0 and cannot
		/// show it was never set.
		/// </summary>
		private double? _x;
		private double? _y;
		private double? _r;
		private long _cid;
		private string _cityname;
		private string _locationname;

		public double? x
		{ 
			get
			{
				return _x;
			} 
			set
			{
				_x = value;
			} 
		}

		public double? y
		{ 
			get
			{
				return _y;
			} 
			set
			{
				_y = value;
			} 
		}

		public double? r
		{ 
			get
			{
				return _r;
			} 
			set
			{
				_r = value;
			} 
		}

		public long cid
		{ 
			get
			{
				return _cid;
			} 
			set
			{
				_cid = value;
			} 
		}

		public string cityname
		{ 
			get
			{
				return _cityname;
			} 
			set
			{
				_cityname = value;
			} 
		}

		public string locationname
		{ 
			get
			{
				return _locationname;
			} 
			set
			{
				_locationname = value;
			} 
		}
	}
}
