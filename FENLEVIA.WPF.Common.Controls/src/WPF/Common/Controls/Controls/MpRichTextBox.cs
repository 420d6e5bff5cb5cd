using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using FENLEVIA.WPF.Common.Controls.Model.Api;
using FENLEVIA.WPF.Common.Controls.Services;
using FENLEVIA.WPF.Common.Controls.Tools.InnerHelpers;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    /// <summary>
    /// Control that wraps a templated RichTextBox and exchanges its document through a
    /// RichTextBoxDocumentHandler.
    /// </summary>
    public class MpRichTextBox : Control
    {
        #region Private-Members        
        /// <summary>
        /// To make my life easier with Tab Markers I use this service to deal with the messyness
        /// </summary>
        private readonly RichTextBoxTextProcessor _textProcessor = new RichTextBoxTextProcessor();
        #endregion

        #region RichTextBoxDocHandler dependency prop

        /// <summary>
        /// Identifies the <see cref="DocumentHandler"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DocumentHandlerProperty =
            DependencyProperty.Register(
                nameof(DocumentHandler),
                typeof(RichTextBoxDocumentHandler),
                typeof(MpRichTextBox),
                new FrameworkPropertyMetadata(
                    default(RichTextBoxDocumentHandler),
                    OnHandlerChanged));

        private static void OnHandlerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MpRichTextBox)?.OnHandlerChanged();
        }
        /// <summary>
        /// Gets or sets the handler that exchanges the document with this rich text box
        /// </summary>
        public RichTextBoxDocumentHandler DocumentHandler
        {
            get { return GetValue(DocumentHandlerProperty) as RichTextBoxDocumentHandler; }
            set { SetValue(DocumentHandlerProperty, value); }
        }

        #endregion

        #region NotifiableDocument Prop
        public FlowDocument Document => _richTextBoxArea?.Document;
        #endregion
        #region Constructor

        static MpRichTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MpRichTextBox), new FrameworkPropertyMetadata(typeof(MpRichTextBox)));
        }
        #endregion

        #region Overrides

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"></see>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            _richTextBoxArea = TemplatePartFinder.FindTemplatePart<RichTextBox>(GetTemplateChild, "PART_RichTextBoxArea", false);
            base.OnApplyTemplate();
            // A handler set before the template was applied may hold a cached document; it is
            // loaded here once the inner rich text box exists.
            TryConsumeHandlerCache();
        }
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Shift+Tab jumps to the next marker instead of moving focus, and is marked handled so
            // the default navigation does not run.
            if (e.Key == Key.Tab && Keyboard.Modifiers == ModifierKeys.Shift)
            {
                _textProcessor.TryFocusNextMarker(_richTextBoxArea);
                e.Handled = true;
            }            
            base.OnPreviewKeyDown(e);
        }

        #endregion

        #region Handler
        private void OnHandlerChanged()
        {
            if (DocumentHandler == null)
            {
                return;
            }

            // The handler receives getters and setters for this control; Document is read lazily
            // because the inner box may not exist yet.
            DocumentHandler.Attach(() => Document, SetFlowDocument, AppendAtCursor);

            // Without the template part the cache is left for OnApplyTemplate to consume.
            if (_richTextBoxArea != null)
            {
                TryConsumeHandlerCache();
            }
        }

        private void TryConsumeHandlerCache()
        {
            // consume cache
            FlowDocument d = DocumentHandler?.TryConsumeCache();
            if (d != null)
            {
                SetFlowDocument(d);
            }
        }

        private void SetFlowDocument(FlowDocument d)
        {
            // Requires the template part to be present; callers go through the handler after the
            // template has been applied.
            _richTextBoxArea.Document = d;
        }

        private void AppendAtCursor(string value)
        {
            if(string.IsNullOrEmpty(value))
            {
                return;
            }
            TextPointer sp = null;
            // A non-empty selection is replaced by the text; otherwise the text is inserted at the
            // caret.
            if (!_richTextBoxArea.Selection.IsEmpty)
            {
                sp = ReplaceSelection(value);
            }
            else
            {
                sp = InsertAtCursor(value);
            }

            // The caret moves to the position the processor returns; a null result leaves the
            // caret where it was.
            if (sp != null)
            {
                _richTextBoxArea.CaretPosition = sp;
            }
        }

        private TextPointer ReplaceSelection(string value)
        {
            return _textProcessor.ReplaceSelection(_richTextBoxArea, value);
        }

        private TextPointer InsertAtCursor(string value)
        {
            return _textProcessor.InsertAtCursor(_richTextBoxArea, value);
        }

        #endregion


        RichTextBox _richTextBoxArea;


    }
}
