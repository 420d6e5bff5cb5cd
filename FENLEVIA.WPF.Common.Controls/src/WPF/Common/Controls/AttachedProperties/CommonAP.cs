/*
 * Registers a BorderRadius attached property of type CornerRadius that any element can carry. Its
 * default is a zero radius. Nothing here reacts when the value changes.
 */
using System.Windows;

namespace FENLEVIA.WPF.Common.Controls.AttachedProperties
{
   public static class CommonAP
   {
      public static CornerRadius GetBorderRadius(DependencyObject d)
      {
         return (CornerRadius)d.GetValue(BorderRadiusProperty);
      }

      public static void SetBorderRadius(DependencyObject d, CornerRadius value)
      {
         d.SetValue(BorderRadiusProperty, value);
      }

      public static readonly DependencyProperty BorderRadiusProperty =
         DependencyProperty.RegisterAttached("BorderRadius", typeof(CornerRadius), typeof(CommonAP), new UIPropertyMetadata(default(CornerRadius)));
   }
}
