/*
 * Names three popup trigger kinds, focus, click and hover, numbered from zero in that order.
 */
namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public enum PopupTrigger
    {
        Focus,
        Click,
        Hover
    }
}
