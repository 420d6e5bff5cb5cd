/*
 * Opens a URL through the shell's default handler, and if that start throws Win32Exception,
 * retries by passing the URL to IExplore.exe.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace FENLEVIA.Common.Helpers
{
    public static class WebBrowserHelper
    {
        public static void RequestNavigate(string url)
        {
            try { Process.Start(url); }
            catch (Win32Exception) { Process.Start("IExplore.exe", url); }
        }
    }
}
