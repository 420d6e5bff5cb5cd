using System;
using System.Windows.Documents;

namespace FENLEVIA.WPF.Common.Controls.Services
{
    /// <summary>
    /// Exchanges the document with a MpRichTextBox; a document given before the box is attached
    /// waits in the cache until the box consumes it.
    /// </summary>
    public class RichTextBoxDocumentHandler
    {
        private Func<FlowDocument> _documentGetter;
        private Action<FlowDocument> _documentSetter;
        private Action<string> _appendAtCursor;
        private FlowDocument _cache;

        public void Attach(Func<FlowDocument> documentGetter, Action<FlowDocument> documentSetter, Action<string> appendAtCursor)
        {
            _documentGetter = documentGetter;
            _documentSetter = documentSetter;
            _appendAtCursor = appendAtCursor;
        }

        public FlowDocument TryConsumeCache()
        {
            var cached = _cache;
            _cache = null;
            return cached;
        }
    }
}
