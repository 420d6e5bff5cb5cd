/*
 * A single-selection list box that can act as a one-shot picker: when ClearSelectionAfterSelect is
 * true, each pick goes through the normal selection-changed handling and is then cleared at once.
 */
using System.Windows;
using System.Windows.Controls;

namespace FENLEVIA.WPF.Common.Controls.Controls {
    public class MpPickOne : ListBox {
        #region Properties

        #region ClearSelectionAfterSelect
        public static readonly DependencyProperty ClearSelectionAfterSelectProperty = DependencyProperty.Register(
            "ClearSelectionAfterSelect",
            typeof(bool),
            typeof(MpPickOne),
            new PropertyMetadata(default(bool)));
        public bool ClearSelectionAfterSelect {
            get => (bool)GetValue(ClearSelectionAfterSelectProperty);
            set => SetValue(ClearSelectionAfterSelectProperty, value);
        }
        #endregion
        #endregion
        #region Public Methods
        public MpPickOne() {
            // Single mode keeps at most one item selected, so each pick replaces the previous one.
            SelectionMode = System.Windows.Controls.SelectionMode.Single;
        }
        #endregion
        #region Static Constructor
        static MpPickOne() {
            // Makes the control look up a default style keyed by its own type instead of the
            // ListBox style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MpPickOne), new FrameworkPropertyMetadata(typeof(MpPickOne)));
        }
        #endregion

        #region Overrides

        protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
            // The base call comes first so SelectionChanged handlers and bindings see the picked
            // item before UnselectAll removes it.
            base.OnSelectionChanged(e);
            if(ClearSelectionAfterSelect) {
                UnselectAll();
            }
        }
        #endregion
    }
}
