/*
 * WPF value converter that formats a byte count in decimal units. Counts of a million or more
 * become megabytes with up to two decimals, counts of a thousand or more become whole kilobytes,
 * and smaller counts stay as bytes. Only one-way conversion is supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Converters
{
    public class BytesToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null becomes 0 B. The unboxing cast needs a boxed long, so an int value throws
            // InvalidCastException.
            var bytesCount = (long)(value ?? 0L);

            if (bytesCount >= BytesInMb)
            {
                var mb = (double)bytesCount / BytesInMb;

                // For example, 1,234,567 bytes gives 1.23 MB, formatted with the current thread's
                // culture.
                return $"{mb:0.##} MB";
            }

            if (bytesCount >= BytesInKb)
            {
                var kb = (double)bytesCount / BytesInKb;

                // The "0" format rounds, so 2,600 bytes gives 3 KB.
                return $"{kb:0} KB";
            }

            return $"{bytesCount} B";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 1000
        /// </summary>
        private long BytesInKb => 1000;

        /// <summary>
        /// 1 000 000
        /// </summary>
        private long BytesInMb => BytesInKb * 1000;

        /// <summary>
        /// 1 000 000 000
        /// </summary>
        private long BytesInGb => BytesInMb * 1000;
    }
}
