/*
 * Content area that accepts drag-and-drop, reports whether the dragged data may be dropped, and
 * delivers what was dropped. On drag enter it builds a parameter bundle from the data, the bound
 * DropParameter and any embedded container's data context. It then decides droppability once,
 * through the provider delegate or else the CanDrop event. On drop it rebuilds the parameters and,
 * only if that earlier decision was true, passes them to DropHandler or else raises Dropped.
 * IsDragOver and IsDropable are dependency properties, and both are reset on leave and after a
 * drop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FENLEVIA.WPF.Common.Controls.Model;
using FENLEVIA.WPF.Common.Controls.Model.Api;
using FENLEVIA.WPF.Common.Controls.Model.EventArgs;
using FENLEVIA.WPF.Common.Controls.Tools.Extensions;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpDropArea : ContentControl
    {
        public static readonly DependencyProperty IsDragOverProperty
            = DependencyProperty.Register(nameof(IsDragOver), typeof(bool), typeof(MpDropArea));

        public static readonly DependencyProperty DropHandlerProperty = DependencyProperty.Register(
            nameof(DropHandler), typeof(Action<DragDropParameters>), typeof(MpDropArea),
            new PropertyMetadata(null));

        public static readonly DependencyProperty IsDropableProviderProperty = DependencyProperty.Register(
            nameof(IsDropableProvider), typeof(Func<DragDropParameters, bool>), typeof(MpDropArea),
            new PropertyMetadata(null));


        public static readonly DependencyProperty IsDropableProperty = DependencyProperty.Register(
            nameof(IsDropable), typeof(bool), typeof(MpDropArea), new PropertyMetadata(false));

        public static readonly DependencyProperty DropParameterProperty =
            DependencyProperty.Register(nameof(DropParameter), typeof(object), typeof(MpDropArea));

        public static readonly DependencyProperty StaysVisibleProperty = DependencyProperty.Register(
            nameof(StaysVisible), typeof(bool), typeof(MpDropArea), new PropertyMetadata(default(bool)));


        public event Action<DropEventArgs> Dropped;
        public event Action<CanDropEventArgs> CanDrop;

        public bool IsDragOver
        {
            get => (bool) GetValue(IsDragOverProperty);
            set => SetValue(IsDragOverProperty, value);
        }


        public Action<DragDropParameters> DropHandler
        {
            get => (Action<DragDropParameters>) GetValue(DropHandlerProperty);
            set => SetValue(DropHandlerProperty, value);
        }

        public Func<DragDropParameters, bool> IsDropableProvider
        {
            get => (Func<DragDropParameters, bool>) GetValue(IsDropableProviderProperty);
            set => SetValue(IsDropableProviderProperty, value);
        }

        public bool IsDropable
        {
            get => (bool) GetValue(IsDropableProperty);
            set => SetValue(IsDropableProperty, value);
        }

        public object DropParameter
        {
            get => GetValue(DropParameterProperty);
            set => SetValue(DropParameterProperty, value);
        }

        public bool StaysVisible
        {
            get => (bool) GetValue(StaysVisibleProperty);
            set => SetValue(StaysVisibleProperty, value);
        }

        static MpDropArea() =>
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(MpDropArea), new FrameworkPropertyMetadata(typeof(MpDropArea)));

        /// <summary>
        /// Without AllowDrop, WPF would not route any drag events to this element.
        /// </summary>
        public MpDropArea() => AllowDrop = true;

        protected override void OnDragEnter(DragEventArgs e)
        {
            IsDragOver = true;
            // This is evaluated once per entry and not on each drag-over movement. The answer
            // stays fixed until the pointer leaves and enters again.
            IsDropable = CheckCanDrop(GetDropParameters(e.Data));
            base.OnDragEnter(e);
        }

        private bool CheckCanDrop(DragDropParameters parameters)
        {
            // A provider takes precedence, so the CanDrop event is raised only when no provider is
            // assigned.
            if (IsDropableProvider != null)
            {
                return IsDropableProvider(parameters);
            }

            CanDropEventArgs canDropEventArgs = new CanDropEventArgs(parameters);
            CanDrop?.Invoke(canDropEventArgs);

            // The result is whatever CanDrop holds after any subscribers have run. With no
            // subscribers, it is the value CanDropEventArgs starts with.
            return canDropEventArgs.CanDrop;
        }

        protected override void OnDragLeave(DragEventArgs e)
        {
            IsDragOver = false;
            IsDropable = false;
            base.OnDragLeave(e);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            var parameters = GetDropParameters(e.Data);
            if (parameters != null)
            {
                DoDrop(parameters);
            }

            // Both flags are cleared after the drop so the hover styling resets just as it does on
            // leave.
            IsDragOver = false;
            IsDropable = false;
            base.OnDrop(e);
        }

        private void DoDrop(DragDropParameters parameters)
        {
            // This relies on the value set in OnDragEnter. A rejected drag is ignored here, but
            // the drop still reaches the base handler.
            if (!IsDropable)
            {
                return;
            }

            // DropHandler and Dropped are exclusive: once a handler delegate is bound, Dropped
            // subscribers are not notified.
            if (DropHandler != null)
            {
                DropHandler?.Invoke(parameters);
            }
            else
            {
                Dropped?.Invoke(new DropEventArgs(parameters));
            }
        }

        private DragDropParameters GetDropParameters(IDataObject data)
        {
            // If the data holds no DragDropContainer, the data context passed on is null. The
            // bound DropParameter and the raw data object are still included.
            var container = data.Extract<DragDropContainer>();
            return new DragDropParameters(container?.DataContext, DropParameter, data);
        }
    }
}
