/*
 * Serializable data holder for one account record: a status, several ids and roles, product and
 * platform enums, parent, agent and company details, login name and password, a token, an app key,
 * a note and a start/end date pair. Each value lives in a private field behind a get/set property
 * with no checks or side effects, so callers may set any combination. The login callback on
 * MAccountLoginInfo receives an array of these records.
 */
using System;
using Prilarix.Common;

namespace Prilarix.Login.V3
{
	/// <summary>
	/// Runtime serializers that honor this attribute write the private fields rather than the
	/// properties, so renaming or retyping a field changes the serialized form.
	/// </summary>
	[Serializable]
	public class ResAccList
	{
		private int status;

		/// <summary>
		/// Numeric ids read 0 until set, because nothing here assigns a default.
		/// </summary>
		private long id;

		private int aRole;

		private int pType;

		/// <summary>
		/// Enum fields start at their zero value when never assigned.
		/// </summary>
		private EProduct proid;

		private EPlatform plat;

		private long parId;

		/// <summary>
		/// String fields stay null until set; readers should not assume an empty string.
		/// </summary>
		private string parName;

		private long aid;

		private string aName;

		private string lName;

		/// <summary>
		/// Kept exactly as assigned; this class applies no encoding or masking.
		/// </summary>
		private string lPwd;

		private string aToken;

		/// <summary>
		/// DateTime is a struct, so an unset start or end reads as DateTime.MinValue rather than
		/// null.
		/// </summary>
		private DateTime bDate;

		private DateTime eDate;

		private string appKey;

		private long cmpId;

		private string cmpName;

		private string aNote;

		private long agentId;

		private int aR;

		private string tokenOpenId;

		/// <summary>
		/// Every property here is a plain pass-through to its field, so assigning any value,
		/// including negatives or null strings, is accepted.
		/// </summary>
		public int Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public long Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public int ARole
		{
			get
			{
				return aRole;
			}
			set
			{
				aRole = value;
			}
		}

		public int PType
		{
			get
			{
				return pType;
			}
			set
			{
				pType = value;
			}
		}

		public EProduct Proid
		{
			get
			{
				return proid;
			}
			set
			{
				proid = value;
			}
		}

		public EPlatform Plat
		{
			get
			{
				return plat;
			}
			set
			{
				plat = value;
			}
		}

		public long ParId
		{
			get
			{
				return parId;
			}
			set
			{
				parId = value;
			}
		}

		public string ParName
		{
			get
			{
				return parName;
			}
			set
			{
				parName = value;
			}
		}

		public long Aid
		{
			get
			{
				return aid;
			}
			set
			{
				aid = value;
			}
		}

		public string AName
		{
			get
			{
				return aName;
			}
			set
			{
				aName = value;
			}
		}

		public string LName
		{
			get
			{
				return lName;
			}
			set
			{
				lName = value;
			}
		}

		public string LPwd
		{
			get
			{
				return lPwd;
			}
			set
			{
				lPwd = value;
			}
		}

		public string AToken
		{
			get
			{
				return aToken;
			}
			set
			{
				aToken = value;
			}
		}

		public DateTime BDate
		{
			get
			{
				return bDate;
			}
			set
			{
				bDate = value;
			}
		}

		public DateTime EDate
		{
			get
			{
				return eDate;
			}
			set
			{
				eDate = value;
			}
		}

		public string AppKey
		{
			get
			{
				return appKey;
			}
			set
			{
				appKey = value;
			}
		}

		public long CmpId
		{
			get
			{
				return cmpId;
			}
			set
			{
				cmpId = value;
			}
		}

		public string CmpName
		{
			get
			{
				return cmpName;
			}
			set
			{
				cmpName = value;
			}
		}

		public string ANote
		{
			get
			{
				return aNote;
			}
			set
			{
				aNote = value;
			}
		}

		public long AgentId
		{
			get
			{
				return agentId;
			}
			set
			{
				agentId = value;
			}
		}

		public int AR
		{
			get
			{
				return aR;
			}
			set
			{
				aR = value;
			}
		}

		public string TokenOpenId
		{
			get
			{
				return tokenOpenId;
			}
			set
			{
				tokenOpenId = value;
			}
		}
    }
}
