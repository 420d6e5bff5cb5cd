/*
 * Receives key-down and key-up commands; each call returns a task with a bool result set by the
 * implementation.
 */
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Common.Controls.KeyboardInput
{
    public interface IKeyboardController
    {

        Task<bool> OnKeyDown(KeyboardCommand e);

        Task<bool> OnKeyUp(KeyboardCommand e);

    }
}
