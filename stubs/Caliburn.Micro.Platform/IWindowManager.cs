// Stands in for Caliburn.Micro's IWindowManager (platform part): the window and dialog calls the program makes.
using System.Collections.Generic;

namespace Caliburn.Micro
{
    public interface IWindowManager
    {
        void ShowWindow(object rootModel, object context = null, IDictionary<string, object> settings = null);

        bool? ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null);
    }
}
