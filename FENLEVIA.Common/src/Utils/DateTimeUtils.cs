/*
 * Formats DateTime values with fixed patterns for log lines and file-name stamps.
 */
using System;

namespace FENLEVIA.Common.Utils
{
	public static class DateTimeUtils
	{
		public static string ToLogString(this DateTime dateTime) => dateTime.ToString("yyyy-MM-dd HH:mm:ss.fff");

		public static string ToDateStampString(this DateTime dateTime) => dateTime.ToString("yyyyMMdd");

		/// <summary>
		/// Underscores separate the date, time and optional milliseconds, and every field has a
		/// fixed width.
		/// </summary>
		public static string ToTimeStampString(this DateTime dateTime, bool milliseconds) => dateTime.ToString(milliseconds ? "yyyyMMdd_HHmmss_fff" : "yyyyMMdd_HHmmss");
	}
}
