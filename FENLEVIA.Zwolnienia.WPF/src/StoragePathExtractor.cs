/*
 * Finds and prepares the folder where the application keeps its data. A non-empty
 * OverridenStoragePath app setting wins; otherwise a ValsatraMP folder under the common
 * application data folder is used. Either way, the path is normalised to backslashes with a
 * trailing separator. The folder is created if it is absent, and a newly created folder gives
 * everyone full control.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace FENLEVIA.Zwolnienia.WPF
{
    public static class StoragePathExtractor
    {
        private const string _forcedLocalPathSettings = "OverridenStoragePath";

        public static string Get()
        {
            return ProvideStoragePath();
        }

        private static string ProvideStoragePath()
        {
            // A missing key and an empty value both fall back to the default folder.
            var overridenPath = ConfigurationManager.AppSettings[_forcedLocalPathSettings];
            if(string.IsNullOrEmpty(overridenPath))
            {
                return DefaultPath();
            }

            return Sanitize(overridenPath);
        }

        private static string DefaultPath()
        {
            var catalogRootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ValsatraMP");
            AssureDirectoryPathAndPermissions(catalogRootPath);

            return Sanitize(Path.Combine(catalogRootPath));
        }

        private static string Sanitize(string path)
        {
            if(path == null) return null;
            // Example: "C:/data" becomes "C:/data\" here, then "C:\data\" after the replace below.
            if(!(path.EndsWith("/") || path.EndsWith("\\"))) path += "\\";

            var finalPath = path.Replace("/", "\\");
            // For the default path, the folder already exists by this point, so it is not created
            // a second time.
            AssureDirectoryPathAndPermissions(finalPath);

            return finalPath;
        }

        private static void AssureDirectoryPathAndPermissions(string finalPath)
        {
            // Access rules change only for a folder created here; an existing folder keeps the
            // rules it already has.
            if(!Directory.Exists(finalPath))
            {
                Directory.CreateDirectory(finalPath);
                GrantFullControl(finalPath);
            }
        }

        private static void GrantFullControl(string fullPath)
        {
            var info = new DirectoryInfo(fullPath);
            var security = info.GetAccessControl();

            // WorldSid is the Everyone group, and the inheritance flags pass the rule on to
            // subfolders and files created inside later.
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            info.SetAccessControl(security);
        }
    }
}
