using System.Windows;

namespace FENLEVIA.Common.WPF
{
    /// <summary>
    /// Reads string resources (texts) from the application's resources.
    /// </summary>
    public static class ResourcesFinder
    {
        /// <summary>
        /// FindResource throws when the key is missing.
        /// </summary>
        public static string Get(string key)
        {
            return (string)Application.Current.FindResource(key);
        }

        /// <summary>
        /// Null when there is no application, the key is missing or the resource is no string.
        /// </summary>
        public static string TryGet(string key)
        {
            return Application.Current?.TryFindResource(key) as string;
        }
    }
}
