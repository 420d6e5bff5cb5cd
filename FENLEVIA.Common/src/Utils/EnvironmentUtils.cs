/*
 * Detects the operating system and Windows release and reads or changes the machine name. The
 * static constructor records Linux or macOS from runtime checks. Any other system stays Unknown,
 * and the OperatingSystem getter then reports Windows when the platform ID is a Windows one.
 * ForceOperatingSystem replaces the detected value. Renaming the machine works only on Linux, by
 * running hostnamectl and waiting for it; other systems throw NotImplementedException.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace FENLEVIA.Common.Utils {
  public static class EnvironmentUtils {

    static EnvironmentUtils() {

      _operatingSystem = FENLEVIA.Common.Utils.OperatingSystem.Unknown;
      if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux)) OperatingSystem = FENLEVIA.Common.Utils.OperatingSystem.Linux;
      if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) OperatingSystem = FENLEVIA.Common.Utils.OperatingSystem.MacOS;
    }

    /// <summary>
    /// Other code that switches on OperatingSystem, such as the machine-name setter here, follows
    /// the forced value. Forcing Unknown brings back the Windows fallback in the getter.
    /// </summary>
    public static void ForceOperatingSystem(OperatingSystem operatingSystem) {
      OperatingSystem = operatingSystem;
    }

    public static string GetEnvironmentVariable(string name) {

      string result = Environment.GetEnvironmentVariable(name);

      return result;
    }

    public static string MachineName {
      get {
        return Environment.MachineName;
      }

      set {
        if (StringUtils.IsNullOrWhiteSpace(value)) throw new ArgumentNullException("MachineName");

        switch (OperatingSystem) {
          case OperatingSystem.MacOS:
            throw new NotImplementedException(OperatingSystem.ToString());

          case OperatingSystem.Linux: {
              using (Process process = new Process()) {
                process.StartInfo.FileName = "hostnamectl";
                // Double quotes in the name are escaped with a backslash so the name stays one
                // quoted argument. For example, a"b becomes set-hostname "a\"b".
                process.StartInfo.Arguments = StringUtils.FormatArgs("set-hostname \"{0}\"", value.Replace("\"", "\\\""));

                ProcessUtils.StartAndWait(process);

                // A nonzero exit code from hostnamectl is raised as an Exception that carries the
                // code.
                if (process.ExitCode != 0) throw new Exception(StringUtils.FormatArgs("MachineName error ({0})", process.ExitCode));
              }

              break;
            }

          case OperatingSystem.Android:
          default:
            throw new NotImplementedException(OperatingSystem.ToString());
        }
      }
    }


    #region Operating system

    public static OperatingSystem OperatingSystem {
      get {
        OperatingSystem result = _operatingSystem;

        // Windows is never stored in the field; the getter works it out on each read while the
        // field is Unknown.
        if (result == FENLEVIA.Common.Utils.OperatingSystem.Unknown) {
          if (IsWindowsPlatform) result = FENLEVIA.Common.Utils.OperatingSystem.Windows;
        }

        return result;
      }

      private set {
        _operatingSystem = value;
      }
    }


    public static bool IsWindowsPlatform {
      get {
        switch (Environment.OSVersion.Platform) {
          case PlatformID.Win32S:
          case PlatformID.Win32Windows:
          case PlatformID.Win32NT:
          case PlatformID.WinCE:
            return true;

          default:
            return false;
        }
      }
    }


    /// <summary>
    /// Maps the OSVersion platform and the major and minor version numbers to a release. The 4.x
    /// versions of the Win32Windows family and the listed NT versions are recognised; any other
    /// combination, and any non-Windows system, stays Unknown.
    /// </summary>
    public static WindowsVersion WindowsVersion {
      get {

        WindowsVersion result = Utils.WindowsVersion.Unknown;

        if (IsWindowsPlatform) {

          if (Environment.OSVersion.Platform == PlatformID.Win32Windows) {
            if (Environment.OSVersion.Version.Major == 4 && Environment.OSVersion.Version.Minor == 0) result = Utils.WindowsVersion.Windows95;
            else if (Environment.OSVersion.Version.Major == 4 && Environment.OSVersion.Version.Minor == 10) result = Utils.WindowsVersion.Windows98;
            else if (Environment.OSVersion.Version.Major == 4 && Environment.OSVersion.Version.Minor == 90) result = Utils.WindowsVersion.WindowsMe;
          }

          else if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
            if (Environment.OSVersion.Version.Major == 4 && Environment.OSVersion.Version.Minor == 0) result = Utils.WindowsVersion.WindowsNT4;
            else if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 0) result = Utils.WindowsVersion.Windows2000;
            else if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1) result = Utils.WindowsVersion.WindowsXP;
            else if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 0) result = Utils.WindowsVersion.WindowsVista;
            else if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1) result = Utils.WindowsVersion.Windows7;
            else if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 2) result = Utils.WindowsVersion.Windows8;
            else if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 3) result = Utils.WindowsVersion.Windows81;
            else if (Environment.OSVersion.Version.Major == 10 && Environment.OSVersion.Version.Minor == 0) {
              // Version 10.0 covers both releases: build 21999 or lower is Windows 10, and build
              // 22000 or higher is Windows 11.
              if (Environment.OSVersion.Version.Build < 22000) result = Utils.WindowsVersion.Windows10;
              else result = Utils.WindowsVersion.Windows11;
            }
          }
        }

        return result;
      }
    }


    public static string WindowsDirectory {
      get {
        return GetEnvironmentVariable("windir");
      }
    }


    public static string SystemNativeDirectory {
      get {
        // SysNative exists only when a 32-bit process runs on 64-bit Windows, and there it leads
        // to the native system folder. This needs windir to be set, because Path.Combine throws
        // when WindowsDirectory is null.
        if (Directory.Exists(Path.Combine(WindowsDirectory, "SysNative"))) return Path.Combine(WindowsDirectory, "SysNative");
        else return System.Environment.SystemDirectory;
      }
    }

    #endregion



    #region Private

    private static OperatingSystem _operatingSystem;

    #endregion
  }
}
