/*
 * Colors a suggestion row for WPF bindings: a suggestion whose Caree is set gets a light pink
 * brush, any other suggestion gets white, and a value that is not a suggestion gets null.
 */
using FENLEVIA.Valsatra.Model;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace FENLEVIA.Zwolnienia.Client.Converters
{
    public class ZlaSuggestionToBrushConverter : IValueConverter
    {
        private static SolidColorBrush _carreBrush;

        /// <summary>
        /// The brush is built once and frozen, so the single shared instance is read-only and can
        /// be used from any thread.
        /// </summary>
        static ZlaSuggestionToBrushConverter()
        {
            var brush = new SolidColorBrush(Colors.LightPink) { Opacity = 1 };
            brush.Freeze();
            _carreBrush = brush;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var suggestion = value as ZlaFlatSuggestionDto;
            if (suggestion == null)
            {
                // Returning null leaves the bound property without a brush for items that are not
                // suggestions.
                return null;
            }

            if (suggestion.Caree != null)
            {
                return _carreBrush;
            }

            return Brushes.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
