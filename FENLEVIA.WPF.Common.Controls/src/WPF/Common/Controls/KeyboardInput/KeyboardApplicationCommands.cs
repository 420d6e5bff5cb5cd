/*
 * Enumerates application keyboard commands. UNDEFINED is pinned to zero, the enum's default value,
 * and the rest count up from one in declaration order, so reordering changes their numbers.
 */
namespace FENLEVIA.WPF.Common.Controls.KeyboardInput
{
    public enum KeyboardApplicationCommands
    {
        UNDEFINED = 0,

        CONFIRM,
        SPECIAL_CONFIRM,
        CANCEL,

        CONTROL,

        LOCK,

        ACTION,

        NAVIGATE,

        PROFILE,

        REFRESH,

        TOGGLE_SIDEPANEL,

        SERVICE_ACTION,

        DELETE,

        LEFT,
        RIGHT,
        UP,
        DOWN,

        NEW,

        SPECIAL_NEW,

        HIDDEN
    }
}
