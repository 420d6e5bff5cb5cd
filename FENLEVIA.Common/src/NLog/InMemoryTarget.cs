/*
 * NLog target that renders each event with its layout and passes the text to every callback
 * registered under the Name of the target. The callback table is static, so registration can
 * happen before or after NLog creates the target. Callbacks accumulate: registering the same
 * delegate twice calls it twice per message.
 */
using System;
using System.Collections.Generic;
using NLog;
using NLog.Targets;

namespace FENLEVIA.Common.NLog
{
	[Target("InMemory")]
	public class InMemoryTarget : TargetWithLayout
	{
		private static Dictionary<string, List<Action<string>>> _registeredWriters = new Dictionary<string, List<Action<string>>>();

		protected override void Write(LogEventInfo logEvent)
		{
			string logMessage = Layout.Render(logEvent);
			if (_registeredWriters.ContainsKey(Name))
			{
				foreach (var writer in _registeredWriters[Name])
				{
					writer.Invoke(logMessage);
				}
			}
		}

		public static void Register(string memoryTargetName, Action<string> log)
		{
			var actions = new List<Action<string>>();
			if (_registeredWriters.ContainsKey(memoryTargetName))
			{
				actions = _registeredWriters[memoryTargetName];
			}
			else
			{
				_registeredWriters.Add(memoryTargetName, actions);
			}

			actions.Add(log);
		}
	}
}
