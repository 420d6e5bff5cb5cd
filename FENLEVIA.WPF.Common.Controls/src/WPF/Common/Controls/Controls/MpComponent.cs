/*
 * Content control whose only behaviour is to look up its default style under its own type key.
 */
using System.Windows;
using System.Windows.Controls;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpComponent : ContentControl
    {
        static MpComponent() =>
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MpComponent),
                new FrameworkPropertyMetadata(typeof(MpComponent)));
    }
}
