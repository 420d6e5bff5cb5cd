/*
 * Maps a WPF KeyEventArgs to a KeyboardCommand through its single GetCommand method.
 */
using System.Windows.Input;

namespace FENLEVIA.WPF.Common.Controls.KeyboardInput
{
    public interface IKeyboardCommandFactory
    {
        KeyboardCommand GetCommand(KeyEventArgs e);
    }
}
