using System.IO;
using System.Text;
using System.Windows;
using FENLEVIA.Zwolnienia.API.Model;
using Microsoft.Win32;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    /// <summary>
    /// Writes the transformed (HTML) form of a preview package to a file the user picks; the
    /// dialog is shown on the application's UI thread, the callers run on a worker.
    /// </summary>
    public class XmlPackageFilePersistor : IXmlPackageFilePersistor
    {
        public void Save(XmlPreviewPackageDto dto)
        {
            var dialog = new SaveFileDialog
            {
                DefaultExt = ".html",
                Filter = "Pliki HTML (*.html)|*.html"
            };
            if (Application.Current.Dispatcher.Invoke(() => dialog.ShowDialog()) != true)
            {
                return;
            }
            File.WriteAllText(dialog.FileName, dto.Transformed, Encoding.UTF8);
        }
    }
}
