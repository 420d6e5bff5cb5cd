/*
 * Wraps the chosen text template; the internal constructor means only this assembly can create
 * one.
 */
using FENLEVIA.WPF.Common.Controls.Model.Api;

namespace FENLEVIA.WPF.Common.Controls.Model.EventArgs
{
    public class TemplatePickedEventArgs
    {
        public ITextTemplate Template { get; }
        internal TemplatePickedEventArgs(ITextTemplate template)
        {
            Template = template;
        }
    }
}
