/*
 * Picks the data template for a validation result: a failed result gets InvalidTemplate, a
 * successful one gets ValidTemplate, and any other item falls back to the default selection.
 */
using FENLEVIA.Valsatra.Validators;
using System.Windows;
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaValidation
{
    public class ZlaValidationResultTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ValidTemplate { get; set; }
        public DataTemplate InvalidTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var vr = item as ZlaValidationResult;
            if (vr == null)
            {
                return base.SelectTemplate(item, container);
            }

            if (!vr.Success)
            {
                return InvalidTemplate;
            }

            return ValidTemplate;
        }
    }
}
