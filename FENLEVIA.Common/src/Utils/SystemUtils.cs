/*
 * Machine-level helpers. They return fixed disk-serial and memory values, widen the TLS versions
 * enabled for ServicePointManager, and reboot the machine at once by running an external command
 * chosen by operating system. Unsupported systems throw.
 */
using System;
using System.Diagnostics;
using System.Net;


namespace FENLEVIA.Common.Utils {
  public static class SystemUtils {

    public static long DiskSerial => -1;


    public static long MemoryInstalledKB => 0;
    


    public static void InitializeSecurityProtocols(bool tls13 = false) {

      // current
      SecurityProtocolType current = (SecurityProtocolType)ServicePointManager.SecurityProtocol;

      // new
      SecurityProtocolType newer = SecurityProtocolType.Tls | SecurityProtocolType.Tls12;
      // && binds tighter than ||, so this reads as (Windows newer than Vista) or Linux. Only then
      // are TLS 1.1 and, on request, TLS 1.3 added.
      if (EnvironmentUtils.IsWindowsPlatform && EnvironmentUtils.WindowsVersion > WindowsVersion.WindowsVista || EnvironmentUtils.OperatingSystem == OperatingSystem.Linux) {
        newer = newer | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        if (tls13) {
          newer = newer | SecurityProtocolType.Tls13;
        }
      }

      // set if necessary
      if (current < newer) {
        ServicePointManager.SecurityProtocol = (System.Net.SecurityProtocolType)newer;
      }
    }


    public static void Reboot() {

      switch (EnvironmentUtils.OperatingSystem) {
        case OperatingSystem.Windows:
          using (Process process = new Process()) {
            process.StartInfo.FileName = "shutdown";
            // /f forces running applications to close, /r restarts, and /t 0 removes the delay.
            process.StartInfo.Arguments = "/f /r /t 0";

            ProcessUtils.StartAndWait(process);
          }
          break;

        case OperatingSystem.Linux:
          using (Process process = new Process()) {
            process.StartInfo.FileName = "/usr/sbin/reboot";

            ProcessUtils.StartAndWait(process);
          }
          break;

        case OperatingSystem.Android:
          using (Process process = new Process()) {
            process.StartInfo.FileName = "su";
            // Runs the reboot intent through su, so this needs root access on the device.
            process.StartInfo.Arguments = "-c 'am start -a android.intent.action.REBOOT'";

            ProcessUtils.StartAndWait(process);
          }
          break;

        default:
          throw new NotImplementedException(EnvironmentUtils.OperatingSystem.ToString());
      }
    }
  }
}
