/*
 * Base for typed readers of appSettings entries. A missing key, or a value that Convert.ChangeType
 * cannot turn into TOutputValue, yields fallbackValue: for int, "42" gives 42, while "abc" gives
 * the fallback.
 */
using System;
using System.Configuration;
using System.Linq;

namespace FENLEVIA.Common.Providing
{
	public class BaseAppSettingsValueProvider<TOutputValue>
	{
		protected TOutputValue ExtractValue(string key, TOutputValue fallbackValue = default)
		{
			var presentValue = ConfigurationManager.AppSettings.AllKeys.Any(k => k == key) ? ConfigurationManager.AppSettings[key] : null;
			if (presentValue == null)
			{
				return fallbackValue;
			}

			try
			{
				return ParseValue(presentValue);
			}
			catch
			{
				return fallbackValue;
			}
		}

		private TOutputValue ParseValue(string storedValue)
		{
			return (TOutputValue)Convert.ChangeType(storedValue, typeof(TOutputValue));
		}
	}
}
