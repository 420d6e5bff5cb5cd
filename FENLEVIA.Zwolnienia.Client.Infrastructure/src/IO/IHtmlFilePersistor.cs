/*
 * Contract saving a KedZla document to a file, with a variant that also prints it.
 */
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.IO
{
    public interface IHtmlFilePersistor
    {
        void SaveFile(KedZla document);

        void SaveFileAndPrint(KedZla document);
    }
}
