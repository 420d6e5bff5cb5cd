/*
 * Turns a status string into a brush for WPF bindings. A status recognized as cancelled gets the
 * application's error brush, and anything else, including null or a non-string value, gets its
 * valid brush.
 */
using FENLEVIA.Zwolnienia.Client.Helpers;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace FENLEVIA.Zwolnienia.Client.Converters
{
    public class ZlaStatusToBrushConverter : IValueConverter
    {
        private readonly SolidColorBrush _defaultBrush;
        private readonly SolidColorBrush _canceledBrush;

        /// <summary>
        /// Runs when the converter is created, so Application.Current must already exist and hold
        /// both resource keys. FindResource throws if a key is missing, and a resource that is not
        /// a SolidColorBrush leaves the field null.
        /// </summary>
        public ZlaStatusToBrushConverter()
        {
            _defaultBrush = Application.Current.FindResource("MpValidBrush") as SolidColorBrush;
            _canceledBrush = Application.Current.FindResource("MpErrorBrush") as SolidColorBrush;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var str = value as string;
            if (ZlaStatusStringRecognizer.RecognizeIsCancelled(str))
            {
                return _canceledBrush;
            }

            return _defaultBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
