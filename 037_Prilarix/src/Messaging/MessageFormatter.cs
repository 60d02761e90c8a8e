using Strings;

namespace Messaging
{
	internal class MessageFormatter
	{
		private static string messageFormat;

		/// <summary>
		/// Template is looked up once per type, before first use.
		/// </summary>
		static MessageFormatter()
		{
			messageFormat = Strings.StringLookup.GuXYJhDvbs(15492);
		}

		internal static string FormatMessage(string c)
		{
			// Template slots: {0} gets 392, {1} the given text, {2} stored text; further stored
			// text is appended after formatting.
			return string.Format(MessageFormatter.messageFormat, 392L, c, Strings.StringLookup.GuXYJhDvbs(15258)) + Strings.StringLookup.GuXYJhDvbs(15340);
		}
	}
}
