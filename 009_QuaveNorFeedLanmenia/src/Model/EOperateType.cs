/*
 * Serializable operation kinds Add, Update and Delete, numbered 1 to 3.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
	[Serializable]
	public enum EOperateType
	{
		Add = 1,
		Update,
		Delete
	}
}
