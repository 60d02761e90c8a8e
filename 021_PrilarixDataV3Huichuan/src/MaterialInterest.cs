/*
 * Declares the interest table as a Table with Id, Name, ParentId and Level columns, the same set
 * the industry and region tables declare separately. Each getter returns its readonly field
 * unchanged.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public   class MaterialInterest: Table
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
