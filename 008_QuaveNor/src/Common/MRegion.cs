/*
 * Plain data holder for one region: a base name, level, code and pcode, plus four more sets of the
 * same four values under the bd, sg, sm and dj prefixes. Every property only reads or writes its
 * backing field. Nothing checks that the sets agree or that any value was set, so ints start at
 * zero and strings at null.
 */
namespace QuaveNor.Common
{
	public class MRegion
	{
		/// <summary>
		/// Base set. Each prefixed set below repeats this name, level, code and pcode layout field
		/// for field.
		/// </summary>
		private string _name;

		private int _level;

		private int _code;

		private int _pcode;

		/// <summary>
		/// The bd set has the same four-value shape as the base set. The sg, sm and dj sets follow
		/// it the same way.
		/// </summary>
		private string _bdName;

		private int _bdLevel;

		private int _bdCode;

		private int _bdPCode;

		private string _sgName;

		private int _sgLevel;

		private int _sgCode;

		private int _sgPCode;

		private string _smName;

		private int _smLevel;

		private int _smCode;

		private int _smPCode;

		private string _djName;

		private int _djLevel;

		private int _djCode;

		private int _djPCode;

		/// <summary>
		/// Each property below passes straight through to the underscored field of the same name,
		/// so setting one has no side effects on the others.
		/// </summary>
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public int level
		{
			get
			{
				return this._level;
			}
			set
			{
				this._level = value;
			}
		}

		public int code
		{
			get
			{
				return this._code;
			}
			set
			{
				this._code = value;
			}
		}

		public int pcode
		{
			get
			{
				return this._pcode;
			}
			set
			{
				this._pcode = value;
			}
		}

		public string bdName
		{
			get
			{
				return this._bdName;
			}
			set
			{
				this._bdName = value;
			}
		}

		public int bdLevel
		{
			get
			{
				return this._bdLevel;
			}
			set
			{
				this._bdLevel = value;
			}
		}

		public int bdCode
		{
			get
			{
				return this._bdCode;
			}
			set
			{
				this._bdCode = value;
			}
		}

		public int bdPCode
		{
			get
			{
				return this._bdPCode;
			}
			set
			{
				this._bdPCode = value;
			}
		}

		public string sgName
		{
			get
			{
				return this._sgName;
			}
			set
			{
				this._sgName = value;
			}
		}

		public int sgLevel
		{
			get
			{
				return this._sgLevel;
			}
			set
			{
				this._sgLevel = value;
			}
		}

		public int sgCode
		{
			get
			{
				return this._sgCode;
			}
			set
			{
				this._sgCode = value;
			}
		}

		public int sgPCode
		{
			get
			{
				return this._sgPCode;
			}
			set
			{
				this._sgPCode = value;
			}
		}

		public string smName
		{
			get
			{
				return this._smName;
			}
			set
			{
				this._smName = value;
			}
		}

		public int smLevel
		{
			get
			{
				return this._smLevel;
			}
			set
			{
				this._smLevel = value;
			}
		}

		public int smCode
		{
			get
			{
				return this._smCode;
			}
			set
			{
				this._smCode = value;
			}
		}

		public int smPCode
		{
			get
			{
				return this._smPCode;
			}
			set
			{
				this._smPCode = value;
			}
		}

		public string djName
		{
			get
			{
				return this._djName;
			}
			set
			{
				this._djName = value;
			}
		}

		public int djLevel
		{
			get
			{
				return this._djLevel;
			}
			set
			{
				this._djLevel = value;
			}
		}

		public int djCode
		{
			get
			{
				return this._djCode;
			}
			set
			{
				this._djCode = value;
			}
		}

		public int djPCode
		{
			get
			{
				return this._djPCode;
			}
			set
			{
				this._djPCode = value;
			}
		}
	}
}
