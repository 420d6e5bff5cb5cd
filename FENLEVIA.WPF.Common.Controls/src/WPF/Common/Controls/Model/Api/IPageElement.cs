/*
 * Describes a page element by name, validity, index and active flag. The active flag and index are
 * set together through SetPageElementConfiguration or its Silently variant.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    public interface IPageElement
    {
        string Name { get; }
        bool IsValid { get; }
        int Index { get; }
        bool IsElementActive { get; }
        void SetPageElementConfiguration(bool isActive, int index);
        void SetPageElementConfigurationSilently(bool isActive, int index);
    }
}
