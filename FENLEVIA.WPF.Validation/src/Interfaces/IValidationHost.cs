/*
 * Extends INotifyDataErrorInfo with calls to revalidate all properties and to notify the UI and
 * the parent.
 */
using System.ComponentModel;

namespace FENLEVIA.WPF.Validation.Interfaces
{
    public interface IValidationHost : INotifyDataErrorInfo
    {
        void ValidateAll(bool notifyParent);

        void NotifyUI(string propertyName);

        void NotifyParent();
    }
}
