/*
 * Turns a two-value binding into a WPF FlowDocument filled from an RTF manifest resource; it works
 * one way only, since converting back throws.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Converters
{
    /// <summary>
    /// Loads the licence RTF embedded in an assembly: values are the assembly name and the
    /// manifest resource name.
    /// </summary>
    public class LicenseDocumentConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var assemblyName = values[0] as string;
            var resourceName = values[1] as string;
            // A missing or non-string value yields null rather than an empty document; the values
            // array still needs at least two entries or the indexing above throws.
            if (assemblyName == null || resourceName == null)
                return null;

            var document = new FlowDocument();
            // Assembly.Load throws if the name cannot be resolved; an unknown resource name gives
            // a null stream, and the document is then returned empty.
            using (var stream = Assembly.Load(assemblyName).GetManifestResourceStream(resourceName))
            {
                if (stream != null)
                    new TextRange(document.ContentStart, document.ContentEnd).Load(stream, DataFormats.Rtf);
            }

            return document;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
