/*
 * Reads the local clock. Setting it acts only on Linux, where timedatectl first turns off NTP sync
 * and then sets the time, waiting for each step; on other systems the setter does nothing.
 */
using System;
using System.Diagnostics;


namespace FENLEVIA.Common.Utils {
  public static class SystemTimeUtils {

    public static DateTime SystemTime {
      get {
        return DateTime.Now;
      }

      set {
        switch (EnvironmentUtils.OperatingSystem) {
          case OperatingSystem.Linux:
            Process.Start("timedatectl", "set-ntp 0").WaitForExit();
            Process.Start("timedatectl", StringUtils.FormatArgs("set-time \"{0:yyyy-MM-dd HH:mm:ss}\"", value)).WaitForExit();
            break;
        }
      }
    }
  }
}
