/*
 * Declares the region table as a Table with Id, Name, ParentId and Level columns, matching the
 * interest and industry tables. Each getter returns its readonly field unchanged.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public   class MaterialRegion: Table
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
