using FENLEVIA.Common.Logs;
using System.Diagnostics;
#if NETSTANDARD2_1
using System;
#endif

namespace FENLEVIA.Common.Utils
{
  public static class CommandLineUtils
  {
    #region Static methods

    public static int Execute(string command)
    {
      int result = Execute(command, (string output) => { });

      return result;
    }

    public static int Execute(string command, ILogSource logger)
    {
      int result = Execute(command, (string data) => logger.Verbose(data));

      return result;
    }

    public static int Execute(string command, System.Action<string> dataReceived)
    {
      using (Process process = new Process())
      {
        switch (EnvironmentUtils.OperatingSystem)
        {
          case OperatingSystem.Windows:
            process.StartInfo.FileName = "cmd.exe";
            process.StartInfo.Arguments = StringUtils.FormatArgs("/c {0}", command);
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardError = true;
            break;

          case OperatingSystem.Linux:
            process.StartInfo.FileName = "/bin/bash";
            process.StartInfo.Arguments = StringUtils.FormatArgs("-c \" {0} \"", System.Text.RegularExpressions.Regex.Replace(command, @"(\\*)""", @"$1$1\"""));
            break;

          default:
            throw new System.NotImplementedException(EnvironmentUtils.OperatingSystem.ToString());
        }

        ProcessUtils.StartAndWait(process, dataReceived);

        int result = process.ExitCode;
        return result;
      }
    }

    #endregion
  }
}
