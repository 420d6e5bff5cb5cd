using System;
using System.Collections.Generic;

namespace FENLEVIA.Common.Utils
{
	public static class ExceptionUtils
	{
		/// <summary>
		/// The message followed by the messages of the inner exceptions.
		/// </summary>
		public static string ExtendedMessage(this Exception exception)
		{
			var messages = new List<string>();
			for (var ex = exception; ex != null; ex = ex.InnerException)
				messages.Add(ex.Message);
			return string.Join(" -> ", messages);
		}

		public static string ToSingleLineString(this Exception exception) => exception.ToString().RemoveWrapCharacters();
	}
}
