/*
 * Writes translated errors to NLog at Warn level with the exception attached, and can install a
 * configuration that writes Info and above to one file per day.
 */
using NLog;
using NLog.Config;
using NLog.Targets;
using System;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.ErrorHandling
{
    public class NLogLog : ILog
    {
        private readonly ILogger _logger = NLog.LogManager.GetCurrentClassLogger();
        public void Log(string translated, Exception original)
        {
            _logger.Warn(original, translated);
        }
        public void Configure(string storagePath)
        {
            // The suffix is appended to the storage path directly; for example, 'C:\App' gives
            // daily files under 'C:\App.l\'.
            var path = storagePath + ".l\\${shortdate}.log";
            var config = new LoggingConfiguration();
            var logfile = new FileTarget
            {
                Name = "logfile",
                FileName = path,
                Layout = "${longdate} ${message}${newline} ${exception:format=tostring}"
            };
            config.LoggingRules.Add(new LoggingRule("*",LogLevel.Info, logfile));
            // Assigning the configuration replaces any NLog configuration already active in the
            // process.
            global::NLog.LogManager.Configuration = config;
        }
    }
}
