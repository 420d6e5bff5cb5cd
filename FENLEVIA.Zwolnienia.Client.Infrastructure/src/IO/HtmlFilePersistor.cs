using System.Diagnostics;
using System.IO;
using System.Text;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.IO
{
    /// <summary>
    /// Renders the certificate through its XML preview package and saves the HTML form.
    /// </summary>
    public class HtmlFilePersistor : IHtmlFilePersistor
    {
        private readonly IXmlPreviewProvider _previewProvider;
        private readonly IXmlPackageFilePersistor _packagePersistor;

        public HtmlFilePersistor(IXmlPreviewProvider previewProvider, IXmlPackageFilePersistor packagePersistor)
        {
            _previewProvider = previewProvider;
            _packagePersistor = packagePersistor;
        }

        public void SaveFile(KedZla document)
        {
            _packagePersistor.Save(_previewProvider.Get(document));
        }

        public void SaveFileAndPrint(KedZla document)
        {
            // The preview is fetched once and used for both the saved package and the printed
            // copy, so the two always match.
            var package = _previewProvider.Get(document);
            _packagePersistor.Save(package);

            // A random name in the temp folder keeps each print from overwriting an earlier one;
            // this method never deletes the file.
            var printed = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
            File.WriteAllText(printed, package.Transformed, Encoding.UTF8);
            // The print verb needs shell execution; Process.Start returns without waiting for
            // printing to finish.
            Process.Start(new ProcessStartInfo(printed) { Verb = "print", UseShellExecute = true });
        }
    }
}
