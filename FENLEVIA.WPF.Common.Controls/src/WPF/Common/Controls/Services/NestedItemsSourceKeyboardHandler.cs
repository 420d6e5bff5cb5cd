/*
 * Declares an internal class with no members, state or behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace FENLEVIA.WPF.Common.Controls.Services
{
    internal class NestedItemsSourceKeyboardHandler
    {
    }
}
