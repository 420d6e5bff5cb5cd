using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    /// <summary>
    /// Plays ContentChangedAnimation against itself every time Content changes, once an animation
    /// has been assigned.
    /// </summary>
    public class MpAnimatedContentControl : ContentControl
    {
        #region Dependency Properties

        /// <summary>
        /// Run <see cref="Storyboard"/> when <see cref="ContentControl.Content"/> is set
        /// </summary>
        public static readonly DependencyProperty ContentChangedAnimationProperty =
            DependencyProperty.Register(
                $"{nameof(ContentChangedAnimation)}",
                typeof(Storyboard),
                typeof(MpAnimatedContentControl),
                new PropertyMetadata(
                    null,
                    ContentChangedAnimationPropertyChangedCallback));

        /// <summary>
        /// Run <see cref="Storyboard"/> when <see cref="ContentControl.Content"/> is set
        /// </summary>
        public Storyboard ContentChangedAnimation
        {
            get => GetValue(ContentChangedAnimationProperty) as Storyboard;
            set => SetValue(ContentChangedAnimationProperty, value);
        }

        #endregion

        #region Constructors

        static MpAnimatedContentControl()
        {
            DefaultStyleKeyProperty
                .OverrideMetadata(
                typeof(MpAnimatedContentControl),
                new FrameworkPropertyMetadata(
                    typeof(MpAnimatedContentControl)));
        }

        public MpAnimatedContentControl()
        {
            var dpd = DependencyPropertyDescriptor.FromProperty(
                ContentProperty,
                typeof(ContentControl));
            Loaded += (s, e) =>
            {
                dpd.RemoveValueChanged(this, ContentChangedHandler);
                if (ContentChangedAnimation != null)
                    dpd.AddValueChanged(this, ContentChangedHandler);
            };
            Unloaded += (s, e) => dpd.RemoveValueChanged(this, ContentChangedHandler);
        }

        #endregion

        #region Static member

        /// <summary>
        /// Only works for <see cref="ContentControl"/>. Occurs when property <see cref="ContentControl.Content"/> is set inside the derived class
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="dependencyPropertyChangedEventArgs"></param>
        private static void ContentChangedAnimationPropertyChangedCallback(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // The property is registered on MpAnimatedContentControl, so this branch is taken for
            // it and its subclasses; the exception covers any other owner.
            if (dependencyObject is ContentControl cc)
            {
                var dpd = DependencyPropertyDescriptor.FromProperty(
                    ContentProperty,
                    typeof(ContentControl));
                // Removing before adding keeps exactly one handler per control when the animation
                // is replaced, so a new Storyboard does not make the animation run twice per
                // content change.
                dpd.RemoveValueChanged(cc, ContentChangedHandler);
                dpd.AddValueChanged(cc, ContentChangedHandler);
            }
            else
            {
                throw new Exception($"Can only be applied to a {nameof(ContentControl)}");
            }
        }

        /// <summary>
        /// Run <see cref="Storyboard"/> in <see cref="ContentChangedAnimationProperty"/> when <see cref="ContentControl.Content"/> is set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private static void ContentChangedHandler(
            object sender,
            EventArgs eventArgs)
        {
            // The cast holds because the callback that subscribes only runs for instances of this
            // control type.
            var cc = (MpAnimatedContentControl)sender;
            // The subscription stays after ContentChangedAnimation is set back to null, so a later
            // Content change runs nothing here.
            cc.ContentChangedAnimation?.Begin(cc);
        }

        #endregion
    }
}
