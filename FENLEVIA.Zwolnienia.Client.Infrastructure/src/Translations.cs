/*
 * Returns the application-wide WPF resource stored under a key, cast to string.
 */
using System.Windows;

namespace FENLEVIA.Zwolnienia.Client
{
    public static class Translations
    {
        public static string Get(string key)
        {
            return (string)Application.Current.FindResource(key);
        }
    }
}
