using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using FENLEVIA.WPF.Common.Controls.KeyboardInput;

namespace FENLEVIA.WPF.Common.Controls.AttachedProperties
{
   /// <remarks>
   /// Core class of keyboard input framework of this library.
   /// 
   /// If you are going to implement keyboard support for your custom control you need
   /// do several incredibly easy steps, and you really need to take those 5 minutes to understand them.
   /// Suppose you want to implement keyboard support for some custom control - you need to:
   /// 1. Create class derived from <see cref="IKeyboardController"/>, which implements command-like behaviors for
   /// keyboard input (like Selection down, delete, selection all etc...). That class will be
   /// responsible for responding to keyboard input in some manner. Example is defined in <see cref="SingleListKeyboardController"/>
   /// 2. In constructor of your custom control you need to create an instance of that controller and bind it to
   /// instance of control you are implementing. Cool thing, because your control inherits from FrameworkElement, you
   /// can't use above mentioned attached properties. This shouldn't be a problem because you will create your custom control
   /// based upon something standard, like list box. So instead of using FrameworkElement to derive your custom control
   /// from, you will simply do something like this: class MyCustomControl:ListBox.
   /// 
   /// You need to take into account one main and outmost important thing - every time you create or handle any kind
   /// of keyboard input, you need to create or map that action into a command. That is why there is command factory 
   /// accessible. Every time you push a keyboard input to any control that is implementing keyboard input, you will 
   /// need to convert it into one of KeyboardCommand values in order to access command you need. Fortunately, you
   /// don't need to create custom implementation of <see cref="IKeyboardCommandFactory"/>. All you need to do is
   /// put calls to overloaded <see cref="ExtendedKeyboardCommand.Register(KeyboardCommand,Key,ModifierKeys)"/> method
   /// which uses default implementation. Easy as that, cool hub?:)
   /// </remarks>
   public static class KeyboardAP
   {
      /// <summary>
      /// Returns null when the property is unset or holds a value that is not an
      /// IKeyboardController.
      /// </summary>
      public static IKeyboardController GetHandler(DependencyObject d)
      {
         return d.GetValue(HandlerProperty) as IKeyboardController;
      }

      public static void SetHandler(DependencyObject d, IKeyboardController value)
      {
         d.SetValue(HandlerProperty, value);
      }

      /// <summary>
      /// Handler of input events. If handler is set, then instance
      /// of <see cref="FrameworkElement"/> uses them to process its
      /// input. Implement your input handling mechanism and pass reference
      /// to this dependency property, instance of frameworkElement will use it
      /// on KeyDown or KeyUp event.
      /// </summary>
      public static readonly DependencyProperty HandlerProperty = DependencyProperty.RegisterAttached("Handler", typeof(IKeyboardController), typeof(KeyboardAP), new UIPropertyMetadata(null, OnKeyboardHandlerSet));

      /// <summary>
      /// KeyDown and KeyUp stay subscribed only while a handler is set. The old value is
      /// unsubscribed before the new one is subscribed, so replacing one handler with another still
      /// leaves exactly one subscription per event.
      /// </summary>
      private static void OnKeyboardHandlerSet(
         [SuppressMessage("ReSharper", "UnusedParameter.Local")]
         DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         var fe = d as FrameworkElement;

         if (e.OldValue != null)
         {
            fe.KeyDown -= OnKeyDown;
            fe.KeyUp -= OnKeyUp;
         }
         if (e.NewValue != null)
         {
            fe.KeyDown += OnKeyDown;
            fe.KeyUp += OnKeyUp;
         }
      }

      #region Handler for Preview key events

      public static IKeyboardController GetPreviewHandler(DependencyObject d)
      {
         return d.GetValue(PreviewHandlerProperty) as IKeyboardController;
      }

      public static void SetPreviewHandler(DependencyObject d, IKeyboardController value)
      {
         d.SetValue(PreviewHandlerProperty, value);
      }

      public static readonly DependencyProperty PreviewHandlerProperty = DependencyProperty.RegisterAttached("PreviewHandler", typeof(IKeyboardController), typeof(KeyboardAP), new UIPropertyMetadata(null, OnKeyboardPreviewHandlerSet));

      /// <summary>
      /// Same rule as the plain handler, but for the tunnelling Preview events. A handler set here
      /// sees keys before the element and its children handle them. Both properties can be set on
      /// one element, and each then receives its own command.
      /// </summary>
      private static void OnKeyboardPreviewHandlerSet(
         [SuppressMessage("ReSharper", "UnusedParameter.Local")]
         DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         var fe = d as FrameworkElement;

         if (e.OldValue != null)
         {
            fe.PreviewKeyDown -= OnPreviewKeyDown;
            fe.PreviewKeyUp -= OnPreviewKeyUp;
         }
         if (e.NewValue != null)
         {
            fe.PreviewKeyDown += OnPreviewKeyDown;
            fe.PreviewKeyUp += OnPreviewKeyUp;
         }
      }

      private static void OnPreviewKeyUp(
         [SuppressMessage("ReSharper", "UnusedParameter.Local")]
         object sender, KeyEventArgs e)
      {
         var handler = GetPreviewHandler(sender as DependencyObject);
         if (handler == null) { return; }
         InvokeKeyUp(handler, sender, e);
      }

      private static void OnPreviewKeyDown(
         [SuppressMessage("ReSharper", "UnusedParameter.Local")]
         object sender, KeyEventArgs e)
      {
         var handler = GetPreviewHandler(sender as DependencyObject);
         if (handler == null) { return; }
         InvokeKeyDown(handler, sender, e);
      }
      #endregion

      #region Common handlers
      /// <summary>
      /// The handler is read from the sender when the event fires, so the current value is used. A
      /// cleared value makes this a no-op.
      /// </summary>
      private static void OnKeyUp(object sender, KeyEventArgs e)
      {
         var handler = GetHandler(sender as DependencyObject);
         if (handler == null) { return; }
         InvokeKeyUp(handler, sender, e);
      }

      private static void OnKeyDown(object sender, KeyEventArgs e)
      {
         var handler = GetHandler(sender as DependencyObject);
         if (handler == null) { return; }
         InvokeKeyDown(handler, sender, e);
      }

      /// <summary>
      /// A single factory is shared by every element, so a key is mapped to the same command on all
      /// controls.
      /// </summary>
      private static IKeyboardCommandFactory _commandFactory = new DefaultKeyboardCommandFactory();

      /// <summary>
      /// Keys the factory does not map give null and are ignored. e.Handled is never set here, so
      /// the key keeps routing after the handler runs.
      /// </summary>
      private static void InvokeKeyUp(IKeyboardController handler, object sender, KeyEventArgs e)
      {
         var command = _commandFactory.GetCommand(e);
         if (command == null) { return; }
         handler.OnKeyUp(command);
      }

      private static void InvokeKeyDown(IKeyboardController handler, object sender, KeyEventArgs e)
      {
         var command = _commandFactory.GetCommand(e);
         if (command == null) { return; }
         handler.OnKeyDown(command);
      }
      #endregion

   }
}
