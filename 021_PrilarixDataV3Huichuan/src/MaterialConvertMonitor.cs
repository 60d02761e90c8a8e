/*
 * Declares the convert monitor table as a Table subclass with four readonly Column fields (Id,
 * Name, ObjType and LanKey). Each field is returned unchanged by a get-only property, so every
 * read yields the same Column reference.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public   class MaterialConvertMonitor: Table
    {
    		private readonly Column _id;
		private readonly Column _name;
		private readonly Column _objType;
		private readonly Column _lanKey;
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
		public Column ObjType
				{
			get
						{
							return this._objType;
				}
		}
		public Column LanKey
				{
			get
						{
							return this._lanKey;
				}
		}
    }
}
