/*
 * Reads dropped file paths or an object of a given type from drag-and-drop data; null data yields
 * null.
 */
using System.Windows;

namespace FENLEVIA.WPF.Common.Controls.Tools.Extensions
{
    public static class IDataObjectExtensions
    {
        public static string[] ExtractFileNames(this IDataObject data) 
            => data?.GetData(DataFormats.FileDrop) as string[];

        public static TContainer Extract<TContainer>(this IDataObject data) 
            => (TContainer)data?.GetData(typeof(TContainer));
    }
}
