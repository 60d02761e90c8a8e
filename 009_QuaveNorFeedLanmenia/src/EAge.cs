/*
 * Age brackets coded 1 to 5, with -1 meaning no age limit.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia
{
	public enum EAge
	{
		Unlimited = -1,
		Btw19And24 = 1,
		Btw25And29 = 2,
		Btw30And39 = 3,
		Btw40And49 = 4,
		Than50 = 5
	}
}
