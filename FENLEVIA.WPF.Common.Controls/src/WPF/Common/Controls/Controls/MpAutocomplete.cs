/*
 * Specializes MpLookup by returning true from AllowCustomInputText, registering its own default
 * style key, and setting FocusNextOnPicked and ShowLoading to false in each new instance.
 */
using System.Windows;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpAutocomplete : MpLookup
    {
        #region Properties

        public override bool AllowCustomInputText => true;

        #endregion

        #region Constructors

        static MpAutocomplete()
        {
            DefaultStyleKeyProperty
                .OverrideMetadata(
                    typeof(MpAutocomplete),
                    new FrameworkPropertyMetadata(typeof(MpAutocomplete)));
        }

        public MpAutocomplete()
        {
            FocusNextOnPicked = false;
            ShowLoading = false;
        }

        #endregion
    }
}
