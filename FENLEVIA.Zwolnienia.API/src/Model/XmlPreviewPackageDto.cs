/*
 * Shared result of both XML preview queries, holding the document text and a transformed form of
 * it, both fixed at construction.
 */
namespace FENLEVIA.Zwolnienia.API.Model
{
    public class XmlPreviewPackageDto
    {
        public string Document { get;  }

        public string Transformed { get; }

        public XmlPreviewPackageDto(string document, string transformed)
        {
            Document = document;
            Transformed = transformed;
        }
    }
}
