/*
 * Items control whose preview and delete commands hand an item to the caller-supplied
 * PreviewProvider and ItemRemover actions. Each command is disabled for a null parameter. An item
 * may veto the command through ICanBePreviewed or ICanBeRemoved, and items implementing neither
 * are allowed. The other dependency properties have no change callbacks.
 */
#region Using

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Common.Controls.Model.Interface;

#endregion

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpList : ItemsControl
    {
        #region Static Part

        public static readonly DependencyProperty PreviewProviderProperty =
            DependencyProperty.Register("PreviewProvider", typeof(Action<object>), typeof(MpList));

        public static readonly DependencyProperty ItemRemoverProperty =
            DependencyProperty.Register("ItemRemover", typeof(Action<object>), typeof(MpList));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(MpList), new PropertyMetadata(false));

        public static readonly DependencyProperty ItemContentTemplateProperty =
            DependencyProperty.Register("ItemContentTemplate", typeof(DataTemplate), typeof(MpList));

        public static readonly DependencyProperty ItemContentTemplateSelectorProperty =
            DependencyProperty.Register("ItemContentTemplateSelector", typeof(DataTemplateSelector), typeof(MpList));

        /// <summary>
        /// Defaults to the shared Brushes.Transparent instance, so the value is a non-null brush
        /// unless it is overridden.
        /// </summary>
        public static readonly DependencyProperty ItemBackgroundProperty =
            DependencyProperty.Register("ItemBackground", typeof(Brush), typeof(MpList),
                new PropertyMetadata(Brushes.Transparent));

        #endregion

        #region Constructors

        static MpList()
        {
            // Points the default style key at this type, so the theme style keyed by MpList
            // supplies the template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MpList), new FrameworkPropertyMetadata(typeof(MpList)));
        }

        public MpList()
        {
            // Both commands are built once per instance over instance methods. Each can-execute
            // predicate receives the same parameter its execute receives.
            RequestPreviewCommand = new CallbackCommand(RequestPreview, CanRequestPreview);
            RequestDeleteCommand = new CallbackCommand(RequestDelete, CanRequestDelete);
        }
        public ICommand RequestPreviewCommand { get; }

        private void RequestPreview(object p)
        {
            // Nothing happens when PreviewProvider is null.
            PreviewProvider?.Invoke(ExtractParameter(p));
        }

        private bool CanRequestPreview(object p)
        {
            if (p == null) return false;
            // The raw parameter is tested here, not the unwrapped DataContext. An object
            // implementing ICanBePreviewed with CanBePreviewed false disables preview, and any
            // other object casts to null, so ?? yields true.
            return (p as ICanBePreviewed)?.CanBePreviewed ?? true;
        }

        private object ExtractParameter(object p)
        {
            // A ContentControl parameter is replaced by its DataContext, which may be null; any
            // other value passes through unchanged.
            if (p is ContentControl contentControl) return contentControl?.DataContext;
            return p;
        }
        public ICommand RequestDeleteCommand { get; }

        private void RequestDelete(object p)
        {
            // Unlike preview, the parameter is passed on without ContentControl unwrapping;
            // nothing happens when ItemRemover is null.
            ItemRemover?.Invoke(p);
        }

        private bool CanRequestDelete(object p)
        {
            if (p == null) return false;
            // Same rule as preview: null disables the command, ICanBeRemoved decides when
            // implemented, and anything else is allowed.
            return (p as ICanBeRemoved)?.CanBeRemoved ?? true;
        }

        public Action<object> PreviewProvider
        {
            get => GetValue(PreviewProviderProperty) as Action<object>;
            set => SetValue(PreviewProviderProperty, value);
        }

        public Action<object> ItemRemover
        {
            get => GetValue(ItemRemoverProperty) as Action<object>;
            set => SetValue(ItemRemoverProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool) GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public DataTemplate ItemContentTemplate
        {
            get => GetValue(ItemContentTemplateProperty) as DataTemplate;
            set => SetValue(ItemContentTemplateProperty, value);
        }

        public DataTemplateSelector ItemContentTemplateSelector
        {
            get => GetValue(ItemContentTemplateSelectorProperty) as DataTemplateSelector;
            set => SetValue(ItemContentTemplateSelectorProperty, value);
        }

        public Brush ItemBackground
        {
            get => GetValue(ItemBackgroundProperty) as Brush;
            set => SetValue(ItemBackgroundProperty, value);
        }

        #endregion
    }
}
