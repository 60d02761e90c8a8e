/*
 * Names the columns of a creative-words table: a directory id and name, a default word, the copy
 * text, content type, maximum copy length, status and delivery ratio. Each column is a getter that
 * is not inlined and returns a readonly field, so the column set of an instance does not change
 * after construction.
 */
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// MaterialCreativeWords表对象
	/// </summary>
	public class MaterialCreativeWords : Table
	{
		private readonly Column _creativeWordId;
		private readonly Column _name;
		/// <summary>
		/// DefaultWord holds the single default creative word, while Words holds the copy text, so
		/// the two are read from separate columns.
		/// </summary>
		private readonly Column _defaultWord;
		private readonly Column _words;
		private readonly Column _contentType;
		/// <summary>
		/// MaxWordLen is the documented limit on copy length, stored alongside the copy it applies
		/// to.
		/// </summary>
		private readonly Column _maxWordLen;
		private readonly Column _status;
		/// <summary>
		/// Rate is the delivery ratio, stored separately from Status.
		/// </summary>
		private readonly Column _rate;

		/// <summary>
		///创意词目录ID 
		/// </summary>
		public Column CreativeWordId {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _creativeWordId; }
		}

		/// <summary>
		///创意词名称 
		/// </summary>
		public Column Name {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _name; }
		}

		/// <summary>
		///默认创意词 
		/// </summary>
		public Column DefaultWord {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _defaultWord; }
		}

		/// <summary>
		///创意文案 
		/// </summary>
		public Column Words {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _words; }
		}

		/// <summary>
		///创意词内容类型 
		/// </summary>
		public Column ContentType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _contentType; }
		}

		/// <summary>
		///最大文案长度 
		/// </summary>
		public Column MaxWordLen {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _maxWordLen; }
		}

		/// <summary>
		///状态 
		/// </summary>
		public Column Status {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _status; }
		}

		/// <summary>
		///投放比例 
		/// </summary>
		public Column Rate {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _rate; }
		}

	}
}
