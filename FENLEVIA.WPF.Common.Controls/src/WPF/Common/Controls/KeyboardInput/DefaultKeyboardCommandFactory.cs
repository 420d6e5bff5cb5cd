/*
 * Turns a WPF key event into a KeyboardCommand by looking up the pressed key together with the
 * modifiers held at that moment in a fixed table; any combination not in the table gives null.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace FENLEVIA.WPF.Common.Controls.KeyboardInput
{
    /// <summary>
    /// Maps keys (with Ctrl or Shift where given) to application commands; other keys give null.
    /// </summary>
    public class DefaultKeyboardCommandFactory : IKeyboardCommandFactory
    {
        /// <summary>
        /// The key includes the exact modifier set, so extra modifiers never fall back to a shorter
        /// entry: Ctrl+Shift+Return matches nothing.
        /// </summary>
        private static readonly Dictionary<(Key, ModifierKeys), KeyboardApplicationCommands> _map =
            new Dictionary<(Key, ModifierKeys), KeyboardApplicationCommands>
            {
                [(Key.Return, ModifierKeys.None)] = KeyboardApplicationCommands.CONFIRM,
                [(Key.Return, ModifierKeys.Control)] = KeyboardApplicationCommands.SPECIAL_CONFIRM,
                [(Key.Escape, ModifierKeys.None)] = KeyboardApplicationCommands.CANCEL,
                [(Key.Delete, ModifierKeys.None)] = KeyboardApplicationCommands.DELETE,
                [(Key.F5, ModifierKeys.None)] = KeyboardApplicationCommands.REFRESH,
                [(Key.N, ModifierKeys.Control)] = KeyboardApplicationCommands.NEW,
                [(Key.N, ModifierKeys.Control | ModifierKeys.Shift)] = KeyboardApplicationCommands.SPECIAL_NEW,
                [(Key.Left, ModifierKeys.None)] = KeyboardApplicationCommands.LEFT,
                [(Key.Right, ModifierKeys.None)] = KeyboardApplicationCommands.RIGHT,
                [(Key.Up, ModifierKeys.None)] = KeyboardApplicationCommands.UP,
                [(Key.Down, ModifierKeys.None)] = KeyboardApplicationCommands.DOWN,
            };

        public KeyboardCommand GetCommand(KeyEventArgs e)
        {
            // When Alt is held, WPF reports Key.System and keeps the real key in SystemKey, so
            // this unwraps it before the lookup.
            var key = e.Key == Key.System ? e.SystemKey : e.Key;
            // Modifiers are read from the live keyboard state when this runs, not from the event.
            var modifiers = Keyboard.Modifiers;
            // Example: Ctrl+Shift+N gives (N, Control|Shift) and SPECIAL_NEW, while Ctrl+N alone
            // gives NEW.
            return _map.TryGetValue((key, modifiers), out var command)
                ? new KeyboardCommand(command, key, modifiers)
                : null;
        }
    }
}
