/*
 * Declares the recommend table as a Table with Id, Name, Uv and Pv columns, each returned
 * unchanged by a get-only property over a readonly field.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public   class MaterialRecommend:Table
    {
    		private readonly Column _id;
		private readonly Column _name;
		private readonly Column _uv;
		private readonly Column _pv;
		public Column Id
				{
			get
						{
							return this._id;
				}
		}
		public Column Name
				{
			get
						{
							return this._name;
				}
		}
		public Column Uv
				{
			get
						{
							return this._uv;
				}
		}
		public Column Pv
				{
			get
						{
							return this._pv;
				}
		}
    }
}
