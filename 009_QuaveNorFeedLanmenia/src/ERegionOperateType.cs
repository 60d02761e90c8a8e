/*
 * Region operations Cover, Remove and Add, numbered 1 to 3.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia
{
	public enum ERegionOperateType
	{
		Cover = 1,
		Remove,
		Add
	}
}
