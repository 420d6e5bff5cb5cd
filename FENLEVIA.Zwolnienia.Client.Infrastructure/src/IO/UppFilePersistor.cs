using System.IO;
using System.Text;
using Microsoft.Win32;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.IO
{
    public class UppFilePersistor : IUppFilePersistor
    {
        /// <summary>
        /// Offers the name as the XML file name; false when the user cancels.
        /// </summary>
        public bool SaveFile(string name, string document)
        {
            var dialog = new SaveFileDialog
            {
                FileName = name,
                DefaultExt = ".xml",
                Filter = "Pliki XML (*.xml)|*.xml"
            };
            if (dialog.ShowDialog() != true)
            {
                return false;
            }
            File.WriteAllText(dialog.FileName, document, Encoding.UTF8);
            return true;
        }
    }
}
