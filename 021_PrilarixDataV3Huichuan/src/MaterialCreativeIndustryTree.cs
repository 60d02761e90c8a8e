/*
 * Declares the creative industry table as a Table with Id, Name, ParentId and Level columns. Each
 * get-only property returns its readonly field unchanged, so the column set is fixed once the
 * object is built.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public   class MaterialCreativeIndustryTree: Table
    {
    		private readonly Column _id;
		private readonly Column _name;
		private readonly Column _parentId;
		private readonly Column _level;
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
		public Column ParentId
				{
			get
						{
							return this._parentId;
				}
		}
		public Column Level
				{
			get
						{
							return this._level;
				}
		}
    }
}
