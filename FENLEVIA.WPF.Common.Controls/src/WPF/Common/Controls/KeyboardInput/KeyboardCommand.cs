using System.Windows.Input;

namespace FENLEVIA.WPF.Common.Controls.KeyboardInput
{
    /// <summary>
    /// An application command made from a key event, with the key and modifiers it came from.
    /// </summary>
    public class KeyboardCommand
    {
        public KeyboardApplicationCommands Command { get; }
        public Key Key { get; }
        public ModifierKeys Modifiers { get; }

        public KeyboardCommand(KeyboardApplicationCommands command, Key key, ModifierKeys modifiers)
        {
            Command = command;
            Key = key;
            Modifiers = modifiers;
        }
    }
}
