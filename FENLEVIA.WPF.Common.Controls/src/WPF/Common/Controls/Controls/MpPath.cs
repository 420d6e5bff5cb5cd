/*
 * Adds no behavior to BreadCrumbBaseControl; its static constructor only points the default style
 * key at MpPath, so a theme can supply its template.
 */
using FENLEVIA.WPF.Common.Controls.Base;
using System.Windows;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpPath : BreadCrumbBaseControl
    {
        #region Constructors

        static MpPath()
        {
            DefaultStyleKeyProperty
                .OverrideMetadata
                (typeof(MpPath),
                new FrameworkPropertyMetadata(typeof(MpPath))
                );
        }

        #endregion
    }
}
