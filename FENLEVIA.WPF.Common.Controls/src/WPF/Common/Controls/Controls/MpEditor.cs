/*
 * Hosts a view/edit control whose Edit, Save and Cancel commands run optional callbacks from
 * Parameters as separate tasks and switch IsInEditionMode by their results. Each request holds
 * IsBusy true while it runs. A callback returning false keeps the current mode. While in edition
 * mode, the Return and Escape keys start a save or a cancellation. Changes to CanEdit and CanSave
 * notify the matching commands, whose can-execute predicates read those same flags.
 */
#region Using

using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Common.Controls.Model.Api;

#endregion

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpEditor : ContentControl
    {
        #region Static Part

        public static readonly DependencyProperty ParametersProperty = DependencyProperty.Register(
            "Parameters", typeof(EditorParameters), typeof(MpEditor),
            new PropertyMetadata(null, OnParametersChanged));

        public static readonly DependencyProperty EditProperty =
            DependencyProperty.Register("Edit", typeof(UIElement), typeof(MpEditor));

        /// <summary>
        /// Binds two-way by default, so the mode switched by the commands and keys is written back
        /// to a bound source.
        /// </summary>
        public static readonly DependencyProperty IsInEditionModeProperty =
            DependencyProperty.Register("IsInEditionMode", typeof(bool), typeof(MpEditor),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(MpEditor));

        /// <summary>
        /// Defaults to true; each change calls Notify on SaveCommand through OnCanSaveChanged, and
        /// SaveCommand's predicate reads this flag.
        /// </summary>
        public static readonly DependencyProperty CanSaveProperty =
            DependencyProperty.Register
                ("CanSave", typeof(bool), typeof(MpEditor), new FrameworkPropertyMetadata(true, OnCanSaveChanged));

        /// <summary>
        /// Defaults to true. A change triggers a Notify on EditCommand, so bound buttons query
        /// CanEdit again.
        /// </summary>
        public static readonly DependencyProperty CanEditProperty =
            DependencyProperty.Register
                ("CanEdit", typeof(bool), typeof(MpEditor), new FrameworkPropertyMetadata(true, OnCanEditChanged));

        private static void OnParametersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region Constructors

        static MpEditor()
        {
            // Points the default style key at this type, so the theme style keyed by MpEditor
            // supplies the template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MpEditor),
                new FrameworkPropertyMetadata(typeof(MpEditor)));
        }

        public MpEditor()
        {
            // Edit and Save are gated by CanEdit and CanSave, while Cancel is given no predicate.
            // Each execute lambda awaits its request method.
            EditCommand = new CallbackCommand(async p => await RequestEditionAsync(), p => CanEdit);
            SaveCommand = new CallbackCommand(async p => await RequestSaveAsync(), p => CanSave);
            CancelCommand = new CallbackCommand(async p => await RequestCancellationAsync());
        }

        #endregion

        #region Public Part

        #region Commands

        public CallbackCommand SaveCommand { get; }

        public CallbackCommand CancelCommand { get; }

        public CallbackCommand EditCommand { get; }

        #endregion

        #region Public Properties

        public EditorParameters Parameters
        {
            get => GetValue(ParametersProperty) as EditorParameters;
            set => SetValue(ParametersProperty, value);
        }

        public UIElement Edit
        {
            get => (UIElement) GetValue(EditProperty);
            set => SetValue(EditProperty, value);
        }

        public bool IsInEditionMode
        {
            get => (bool) GetValue(IsInEditionModeProperty);
            set => SetValue(IsInEditionModeProperty, value);
        }

        public bool IsBusy
        {
            get => (bool) GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public bool CanSave
        {
            get => (bool) GetValue(CanSaveProperty);
            set => SetValue(CanSaveProperty, value);
        }

        public bool CanEdit
        {
            get => (bool) GetValue(CanEditProperty);
            set => SetValue(CanEditProperty, value);
        }

        #endregion

        #endregion

        #region Protected Part

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Outside edition mode the method returns before base.OnKeyDown, so no key reaches
            // base handling.
            if (!IsInEditionMode) return;
            if (e.Key == Key.Return)
            {
                // The task is not awaited: the key is marked handled as soon as the save starts,
                // and the save's result sets the mode later.
                RequestSaveAsync();
                e.Handled = true;
            }

            if (e.Key == Key.Escape)
            {
                RequestCancellationAsync();
                e.Handled = true;
            }

            // Return and Escape also reach base handling, with Handled already set to true.
            base.OnKeyDown(e);
        }

        #endregion

        #region Private Part

        private async Task RequestCancellationAsync()
        {
            try
            {
                IsBusy = true;
                // IsBusy stays true until the finally block, which also runs on the early return
                // when the cancel callback answers false.
                var cancel = Parameters?.CancelingCallback;
                if (cancel != null)
                {
                    // The callback runs as a separate task through Task.Factory.StartNew. The
                    // await resumes on the captured context, so when started from the UI thread
                    // the properties below are set on that thread. A false result leaves edition
                    // mode on and skips EditedCallback.
                    var result = await Task.Factory.StartNew(() => cancel());
                    if (result == false) return;
                }

                IsInEditionMode = false;
                var edited = Parameters?.EditedCallback;
                if (edited != null) await Task.Factory.StartNew(() => edited());
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task RequestSaveAsync()
        {
            try
            {
                IsBusy = true;
                var save = Parameters?.SavingCallback;
                if (save != null)
                {
                    // Same flow as cancellation: a missing SavingCallback counts as success, a
                    // false result leaves edition mode on, and otherwise the mode ends and
                    // EditedCallback runs.
                    var result = await Task.Factory.StartNew(() => save());
                    if (result == false) return;
                }

                IsInEditionMode = false;
                var edited = Parameters?.EditedCallback;
                if (edited != null) await Task.Factory.StartNew(() => edited());
            }
            finally
            {
                IsBusy = false;
            }
        }


        private async Task RequestEditionAsync()
        {
            try
            {
                IsBusy = true;
                var edit = Parameters?.EditingCallback;
                if (edit != null)
                {
                    // With no EditingCallback, edition mode is entered at once. A false result
                    // returns inside the try, so after the finally block the delay, the shown
                    // callback and the focus move below are all skipped.
                    var result = await Task.Factory.StartNew(() => edit());
                    if (result == false) return;
                }

                IsInEditionMode = true;
            }
            finally
            {
                IsBusy = false;
            }

            // Reached only after IsInEditionMode became true. It waits 25 ms, then calls
            // EditionShownCallback and moves focus to the first focusable element inside Edit,
            // when Edit is set.
            await Task.Delay(25);
            Parameters?.EditionShownCallback?.Invoke();
            Edit?.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        }

        /// <summary>
        /// Instance side of the static callbacks below; each pairs a flag change with a Notify on
        /// the command whose predicate reads that flag.
        /// </summary>
        private void OnCanSaveChanged(DependencyPropertyChangedEventArgs e)
        {
            SaveCommand.Notify();
        }

        private void OnCanEditChanged(DependencyPropertyChangedEventArgs e)
        {
            EditCommand.Notify();
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The as-cast skips owners that are not MpEditor and forwards the change to the instance
        /// handler.
        /// </summary>
        private static void OnCanSaveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MpEditor)?.OnCanSaveChanged(e);
        }

        private static void OnCanEditChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MpEditor)?.OnCanEditChanged(e);
        }

        #endregion
    }
}
