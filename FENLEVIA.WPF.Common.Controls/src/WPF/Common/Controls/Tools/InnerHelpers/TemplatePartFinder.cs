/*
 * Looks up a named template part through a caller-supplied lookup function and casts it to the
 * requested element type. A part that is missing or of another type yields null, or throws
 * ArgumentNullException when required is true.
 */
using System;
using System.Windows;

namespace FENLEVIA.WPF.Common.Controls.Tools.InnerHelpers
{
    public static class TemplatePartFinder
    {
        /// <exception cref="ArgumentNullException">
        /// Occurs when part is <see langword="required"/> but is not found
        /// </exception>
        public static UIType FindTemplatePart<UIType>(Func<string, DependencyObject> provider, string partName, bool required = false) 
            where UIType : UIElement
        {
            // The as cast makes a part of the wrong type count as missing.
            UIType finded = provider(partName) as UIType;

            if (finded == null)
                if (required) 
                    throw new ArgumentNullException($"Can't find {partName} part of control template");
                else
                    finded = null;

            return finded;
        }
    }
}
