/*
 * Maps a LogLevel to the three-letter code used in log lines; None and any value not listed give
 * "N/A".
 */
namespace FENLEVIA.Common.Logs
{
    public static class ExtLogLevel
    {
        public static string ToShortString(this LogLevel level)
        {
            var result = "N/A";
            switch (level)
            {
                case LogLevel.None: break;
                case LogLevel.Error: result = "ERR"; break;
                case LogLevel.Warning: result = "WRN"; break;
                case LogLevel.Info: result = "INF"; break;
                case LogLevel.Verbose: result = "VRB"; break;
            }
            return result;
        }
    }
}
