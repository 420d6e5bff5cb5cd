#region Using

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Common.Controls.Tools.InnerHelpers;

#endregion

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    /// <summary>
    /// Content control with a side panel. Pinning forces the panel open and unpinning closes it;
    /// opening and closing play the storyboards against the PART_PanelArea template element.
    /// </summary>
    public class MpSidePanel : ContentControl
    {
        #region Static Part

        public static readonly DependencyProperty OpenAnimationProperty
            = DependencyProperty.Register(
                "OpenAnimation", typeof(Storyboard), typeof(MpSidePanel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty CloseAnimationProperty
            = DependencyProperty.Register(
                "CloseAnimation", typeof(Storyboard), typeof(MpSidePanel),
                new PropertyMetadata(null));

        /// <summary>
        /// Two-way by default. Toggling it drives IsPanelOpen through OnIsPanelPinedChanged.
        /// </summary>
        public static readonly DependencyProperty IsPinedProperty
            = DependencyProperty.Register("IsPined", typeof(bool), typeof(MpSidePanel),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnIsPanelPinedChanged));

        /// <summary>
        /// Two-way by default. Every change runs the open or close storyboard, provided the
        /// template part was found.
        /// </summary>
        public static readonly DependencyProperty IsPanelOpenProperty
            = DependencyProperty.Register("IsPanelOpen", typeof(bool), typeof(MpSidePanel),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnIsPanelOpenChanged));

        public static readonly DependencyProperty PanelContentProperty
            = DependencyProperty.Register
            ("PanelContent", typeof(UIElement), typeof(MpSidePanel), new PropertyMetadata(null));

        public static readonly DependencyProperty IsPanelAvailableProperty
            = DependencyProperty.Register
            ("IsPanelAvailable", typeof(bool), typeof(MpSidePanel), new PropertyMetadata(true));

        #endregion

        #region Fields

        /// <summary>
        /// Target of both storyboards. It stays null until a template that supplies PART_PanelArea
        /// is applied, and while it is null, open and close changes play no animation.
        /// </summary>
        private FrameworkElement _panelArea;

        #endregion

        #region Constructors

        static MpSidePanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MpSidePanel),
                new FrameworkPropertyMetadata(typeof(MpSidePanel)));
        }

        public MpSidePanel()
        {
            RequestTogglePinedCommand = new CallbackCommand(RequestTogglePined, CanRequestTogglePined);
        }

        #endregion

        #region Public Part

        #region Commands

        public ICommand RequestTogglePinedCommand { get; }

        /// <summary>
        /// Set the IsPined property fo the reverse to his currant state.
        /// </summary>
        private void RequestTogglePined(object obj)
        {
            IsPined = !IsPined;
        }

        /// <summary>
        /// Determine if the <see cref="IsPined"/> command can be set.
        /// </summary>
        /// <param name="arg">the object who request the change.</param>
        private bool CanRequestTogglePined(object arg)
        {
            // Toggling is allowed only while the control is enabled. An IsEnabled change does not
            // raise a Notify here, so bound buttons may show a stale state until the command is
            // queried again.
            return IsEnabled;
        }

        #endregion

        #region Public Properties

        public Storyboard OpenAnimation
        {
            get => GetValue(OpenAnimationProperty) as Storyboard;
            set => SetValue(OpenAnimationProperty, value);
        }

        public Storyboard CloseAnimation
        {
            get => GetValue(CloseAnimationProperty) as Storyboard;
            set => SetValue(CloseAnimationProperty, value);
        }

        public bool IsPined
        {
            get => (bool) GetValue(IsPinedProperty);
            set => SetValue(IsPinedProperty, value);
        }

        public bool IsPanelOpen
        {
            get => (bool) GetValue(IsPanelOpenProperty);
            set => SetValue(IsPanelOpenProperty, value);
        }

        public UIElement PanelContent
        {
            get => GetValue(PanelContentProperty) as UIElement;
            set => SetValue(PanelContentProperty, value);
        }

        public bool IsPanelAvailable
        {
            get => (bool) GetValue(IsPanelAvailableProperty);
            set => SetValue(IsPanelAvailableProperty, value);
        }

        #endregion

        #endregion

        #region Protected Part

        public override void OnApplyTemplate()
        {
            // The false argument is passed so that a template without PART_PanelArea is tolerated.
            // IsPanelOpen changes made before the template is applied animate nothing.
            _panelArea =
                TemplatePartFinder.FindTemplatePart<FrameworkElement>(GetTemplateChild, "PART_PanelArea", false);
            base.OnApplyTemplate();
        }

        #endregion

        #region private properties

        /// <summary>
        /// Triggered when the <see cref="IsPined"/> property changed. 
        /// </summary>
        /// <param name="e">the event</param>
        private void OnIsPanelPinedChanged(DependencyPropertyChangedEventArgs e)
        {
            // when the pined state change, check if the panel should open or close
            if (!IsPined && IsPanelOpen)
            {
                // The return matters: this assignment re-enters OnIsPanelOpenChanged, and the pin
                // check below must not run again afterwards.
                IsPanelOpen = false;
                return;
            }

            // The open state can still be changed independently while unpinned; only pinning
            // forces it open.
            if (IsPined && !IsPanelOpen) IsPanelOpen = true;
        }

        /// <summary>
        /// Triggered when the <see cref="IsPanelOpen"/> property changed. 
        /// </summary>
        /// <param name="e">the event</param>
        private void OnIsPanelOpenChanged(DependencyPropertyChangedEventArgs e)
        {
            // if we should open the panel
            if (IsPanelOpen)
            {
                StartOpenAnimation();
                return;
            }
            // otherwise close it
            StartCloseAnimation();
        }

        /// <summary>
        /// Start the open animation.
        /// </summary>
        private void StartOpenAnimation()
        {
            if (_panelArea == null) return;
            // The opposite storyboard is stopped first so that the two do not run on the panel at
            // the same time during a quick toggle.
            CloseAnimation?.Stop(_panelArea);
            OpenAnimation?.Begin(_panelArea);
        }
        /// <summary>
        /// Start the close animation.
        /// </summary>
        private void StartCloseAnimation()
        {
            if (_panelArea == null) return;
            // Mirrors the open case: stopping the open storyboard lets the close storyboard start
            // from the current state.
            OpenAnimation?.Stop(_panelArea);
            CloseAnimation?.Begin(_panelArea);
        }
        /// <summary>
        /// Triggered when the <see cref="IsPined"/> value changed on this instance.
        /// </summary>
        /// <param name="d">the instance of this type</param>
        /// <param name="e">an instance of <see cref="DependencyPropertyChangedEventArgs"/></param>
        private static void OnIsPanelPinedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MpSidePanel)?.OnIsPanelPinedChanged(e);
        }

        /// <summary>
        /// Triggered when the <see cref="IsPanelOpen"/> value changed on this instance.
        /// </summary>
        /// <param name="d">the instance of this type</param>
        /// <param name="e">an instance of <see cref="DependencyPropertyChangedEventArgs"/></param>
        private static void OnIsPanelOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MpSidePanel)?.OnIsPanelOpenChanged(e);
        }

        #endregion
    }
}
