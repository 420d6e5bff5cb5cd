using System;

namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    /// <summary>
    /// Callbacks of MpEditor; a callback returning false stops the step it belongs to.
    /// </summary>
    public class EditorParameters
    {
        public Func<bool?> EditingCallback { get; set; }
        public Action EditionShownCallback { get; set; }
        public Func<bool?> SavingCallback { get; set; }
        public Func<bool?> CancelingCallback { get; set; }
        public Action EditedCallback { get; set; }
    }
}
