/*
 * Wraps a TextBox with a popup of suggestions for the phrase near the caret, plus a set of
 * insertable text templates. Each text change asks the phrase handler for a search phrase. When
 * the handler reports IsPrepared, the base class is asked for new items, and OnItemsSourceSet
 * moves the popup under the caret, fills the list and selects its first entry. The key handler
 * steers that selection while the TextBox keeps focus. Return or the insert command then replaces
 * the handler's recorded span with the chosen item. Most members use the four template parts found
 * in OnApplyTemplate without a null check, so the template must supply them before any text is
 * typed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using FENLEVIA.Common.Extensions;
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Common.Controls.Base;
using FENLEVIA.WPF.Common.Controls.Model.Api;
using FENLEVIA.WPF.Common.Controls.Services;
using FENLEVIA.WPF.Common.Controls.Tools.InnerHelpers;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
	public class MpContextComplete : ItemsSourceRequestingControl
	{
		/// <summary>
		/// Text and caret position to write back into the TextBox, as built by
		/// PrepareTextWithSuggestion.
		/// </summary>
		private class NewText
		{
			public string Text { get; }
			public int CarretIndex { get; }

			public NewText(string text, int carretIndex)
			{
				Text        = text;
				CarretIndex = carretIndex;
			}
		}

		public static readonly DependencyProperty CarretPositionProperty =
			DependencyProperty
			   .Register(
					"CarretPosition",
					typeof(int?),
					typeof(MpContextComplete),
					new PropertyMetadata(default(int?))
				);


		public int? CarretPosition
		{
			get => (int?)GetValue(CarretPositionProperty);
			set => SetValue(CarretPositionProperty, value);
		}


		public static readonly DependencyProperty IsSpellCheckEnabledProperty =
			DependencyProperty
			   .Register(
					"IsSpellCheckEnabled",
					typeof(bool),
					typeof(MpContextComplete),
					new PropertyMetadata(false)
				);


		public bool IsSpellCheckEnabled
		{
			get => (bool)GetValue(IsSpellCheckEnabledProperty);
			set => SetValue(IsSpellCheckEnabledProperty, value);
		}


		public static readonly DependencyProperty IsAutoCompleteEnabledProperty =
			DependencyProperty.Register("IsAutoCompleteEnabled", typeof(bool), typeof(MpContextComplete), new PropertyMetadata(true));


		public bool IsAutoCompleteEnabled
		{
			get => (bool)GetValue(IsAutoCompleteEnabledProperty);
			set => SetValue(IsAutoCompleteEnabledProperty, value);
		}


		public static readonly DependencyProperty MaxLengthProperty =
			DependencyProperty.Register("MaxLength", typeof(int?), typeof(MpContextComplete));

		public int? MaxLength
		{
			get => (int?)GetValue(MaxLengthProperty);
			set => SetValue(MaxLengthProperty, value);
		}


		public static readonly DependencyProperty ValueProperty =
		DependencyProperty
			   .Register(
					"Value",
					typeof(string),
					typeof(MpContextComplete),
					new FrameworkPropertyMetadata(
						defaultValue: null,
						flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
						propertyChangedCallback: null,
						coerceValueCallback: null,
						isAnimationProhibited: false,
						defaultUpdateSourceTrigger: System.Windows.Data.UpdateSourceTrigger.PropertyChanged
					)
				);


		public string Value
		{
			get => GetValue(ValueProperty) as string;
			set => SetValue(ValueProperty, value);
		}


		public static readonly DependencyProperty TemplatesItemsSourceProperty =
			DependencyProperty.Register("TemplatesItemsSource", typeof(ITextTemplate[]), typeof(MpContextComplete));


		public ITextTemplate[] TemplatesItemsSource
		{
			get => GetValue(TemplatesItemsSourceProperty) as ITextTemplate[];
			set => SetValue(TemplatesItemsSourceProperty, value);
		}


		public static readonly DependencyProperty ItemRemoverProperty =
			DependencyProperty.Register("ItemRemover", typeof(Func<object, bool>), typeof(MpContextComplete));


		public Func<object, bool> ItemRemover
		{
			get => GetValue(ItemRemoverProperty) as Func<object, bool>;
			set => SetValue(ItemRemoverProperty, value);
		}


		public ICommand ToggleAutoCompleteCommand { get; }

		private void ToggleAutoComplete(object p)
		{
			IsAutoCompleteEnabled = !IsAutoCompleteEnabled;
		}


		public ICommand ToggleSpellCheckCommand { get; }

		private void ToggleSpellCheck(object p)
		{
			IsSpellCheckEnabled = !IsSpellCheckEnabled;
		}


		public ICommand InsertSuggestionCommand { get; }

		private void InsertSuggestion(object p)
		{
			InsertSelectedSuggestion(p);
		}


		public ICommand RemoveSuggestionCommand { get; }


		public ICommand InsertTemplateCommand { get; }

		/// <summary>
		/// A parameter that is not a template is inserted as its ToString text. A template whose
		/// Content is null falls back to the template object itself.
		/// </summary>
		private void InsertTemplate(object p)
		{
			AppendText((p as ITextTemplate)?.Content ?? p);
		}

		static MpContextComplete()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
				typeof(MpContextComplete),
				new FrameworkPropertyMetadata(typeof(MpContextComplete))
			);
		}

		public bool IsTemplateApplied => Template != null;

		private FrameworkElement  _templatesArea;
		private TextBox           _textArea;
		private ListBox           _itemsList;
		private Popup             _itemsPopup;

		private readonly SuggestionSourcePhraseHandler _phraseHandler = new SuggestionSourcePhraseHandler();
		private readonly AutoCorrectHandler            _autoCorrectHandler;

		public MpContextComplete()
		{
			_autoCorrectHandler          =  new AutoCorrectHandler(this);
			MaxItemsCount                =  8;
			ToggleAutoCompleteCommand    =  new CallbackCommand(ToggleAutoComplete);
			ToggleSpellCheckCommand      =  new CallbackCommand(ToggleSpellCheck);
			InsertSuggestionCommand      =  new CallbackCommand(InsertSuggestion);
			InsertTemplateCommand        =  new CallbackCommand(InsertTemplate);
		}

		public override void OnApplyTemplate()
		{
			_templatesArea = TemplatePartFinder.FindTemplatePart<FrameworkElement>(GetTemplateChild, "PART_TemplatesArea");
			_itemsList     = TemplatePartFinder.FindTemplatePart<ListBox>(GetTemplateChild,          "PART_ItemsList");
			_itemsPopup    = TemplatePartFinder.FindTemplatePart<Popup>(GetTemplateChild,            "PART_ItemsPopup");
			_textArea      = TemplatePartFinder.FindTemplatePart<TextBox>(GetTemplateChild,          "PART_TextArea");

			// These handlers tie typing, focus loss and right-click to suggestion requests,
			// closing the popup and auto-correct.
			_textArea.MouseRightButtonUp += _textArea_MouseRightButtonUp;
			_textArea.TextChanged        += OnTextChanged;
			_textArea.LostFocus          += OnTextAreaLostFocus;
			
			base.OnApplyTemplate();
		}

		private void _textArea_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Auto-correct runs only on right-button release and only while spell checking is on.
			if (IsSpellCheckEnabled == false)
				return;

			_autoCorrectHandler.Handle(_textArea);
		}

		private void OnTextChanged(object sender, TextChangedEventArgs e)
		{
			RequestProvideSuggestions();
		}

		private void OnTextAreaLostFocus(object sender, RoutedEventArgs e)
		{
			// Focus moving into the suggestion popup, for example a click on a list entry, must
			// not close it. The popup closes only when focus has left both the control and the
			// popup.
			if (IsKeyboardFocusWithin == false && (_itemsPopup?.IsKeyboardFocusWithin ?? false) == false)
				CloseSuggestions();
		}

		protected override void OnItemsSourceUpdating()
		{
			// The old list is cleared and the popup closed before the base class supplies the next
			// items.
			CloseSuggestions();
			base.OnItemsSourceUpdating();
		}

		protected override void OnItemsSourceSet(IEnumerable newItemsSource)
		{
			// The popup is positioned before it opens, so it appears under the current caret
			// rather than where it last was.
			MovePopupOffset();

			_itemsList.ItemsSource   = newItemsSource;
			// An empty result leaves nothing selected and keeps the popup closed.
			_itemsList.SelectedItem  = newItemsSource.Cast<object>().FirstOrDefault();
			_itemsPopup.IsOpen       = newItemsSource.Cast<object>().Any();

			base.OnItemsSourceSet(newItemsSource);
		}

		private string GetSearchPhrase(int caretIndex, string text)
		{
			return _phraseHandler.SetSuggestionParameters(caretIndex, text);
		}

		private void RequestProvideSuggestions()
		{
			if (IsAutoCompleteEnabled == false)
				return;

			// This is the index of the character just before the caret, clamped at 0. Caret 5
			// gives 4, and caret 0 gives 0.
			var carretIndex = Math.Max(0, _textArea.CaretIndex - 1);

			var text = _textArea.Text?.ToString() ?? string.Empty;
			var searchPhrase = GetSearchPhrase(carretIndex, text);

			// When the handler does not mark a phrase as prepared, no request is made and any open
			// popup stays as it is.
			if (_phraseHandler.IsPrepared)
				RequestUpdateItemsSource(searchPhrase);
		}

		private void MovePopupOffset()
		{
			var position = GetCarretPositionOnScreen();

			_itemsPopup.VerticalOffset   = position.Y;
			_itemsPopup.HorizontalOffset = position.X;
		}

		private void CloseSuggestions()
		{
			_itemsList.ItemsSource = null;
			_itemsPopup.IsOpen     = false;
			ItemsSource            = null;
		}

		private Point GetCarretPositionOnScreen()
		{
			// Bottom-left of the trailing edge of the character at the caret, in the TextBox's own
			// coordinates, used directly as the popup offsets.
			return _textArea.GetRectFromCharacterIndex(_textArea.CaretIndex, true).BottomLeft;
		}

		private void InsertSelectedSuggestion(object selectedItem)
		{
			// Closing clears ItemsSource, but the phrase handler keeps its recorded span, and
			// PrepareTextWithSuggestion replaces that span.
			CloseSuggestions();

			var suggestedText = selectedItem?.ToString();
			var newText = PrepareTextWithSuggestion(_textArea.Text, suggestedText, _textArea.CaretIndex);

			// Assigning Text raises TextChanged, so RequestProvideSuggestions runs again on the
			// new text. A null result keeps the current text and caret.
			_textArea.Text       = newText?.Text       ?? _textArea.Text;
			_textArea.CaretIndex = newText?.CarretIndex ?? _textArea.CaretIndex;

			_textArea.Focus();
		}

		/// <summary>
		/// Inserts at the caret rather than at the end. For example, "abcdef" with caret 3 and "XY"
		/// becomes "abcXYdef" with caret 5. A null selectedItem inserts nothing.
		/// </summary>
		private void AppendText(object selectedItem)
		{
			var suggestedText = selectedItem?.ToString() ?? string.Empty;
			var old = (_textArea.Text ?? string.Empty);
			var carretIndex = Math.Max(_textArea.CaretIndex, 0);

			var enhanced = old.Insert(carretIndex, suggestedText);
			_textArea.Text = enhanced;
			_textArea.CaretIndex = carretIndex + suggestedText.Length;

			_textArea.Focus();
		}

		private NewText PrepareTextWithSuggestion(string oldText, string suggestion, int carretIndex)
		{
			// A blank suggestion, or a handler with no prepared span, leaves the text and caret
			// unchanged.
			if (string.IsNullOrWhiteSpace(suggestion))
				return new NewText(oldText, carretIndex);

			if (string.IsNullOrEmpty(oldText))
				return new NewText(suggestion, suggestion.Length - 1);

			if (_phraseHandler.IsPrepared == false)
				return new NewText(oldText, carretIndex);

			// SuggestionLength characters from SuggestionStartIndex are replaced by the
			// suggestion. A space goes in front unless the text before the span is empty,
			// whitespace only, or ends in a line break. For "ab cd" with start 2, length 3 and
			// "cat", the prefix "ab" gets a space and " cd" becomes " cat". The text becomes "ab
			// cat", with the caret at 2 + 4 = 6, just after the word.
			var partOfOriginal = oldText.Substring(0, _phraseHandler.SuggestionStartIndex.Value);
			var separator      = string.IsNullOrWhiteSpace(partOfOriginal) || partOfOriginal.EndsWith("\r") || partOfOriginal.EndsWith("\n") ? "" : " ";
			var partToAdd      = separator + suggestion;
			var newCarretIndex = partToAdd.Length;
			var newText        = oldText
			                    .Remove(_phraseHandler.SuggestionStartIndex.Value, _phraseHandler.SuggestionLength.Value)
			                    .Insert(_phraseHandler.SuggestionStartIndex.Value, partToAdd);

			return new NewText(newText, _phraseHandler.SuggestionStartIndex.Value + newCarretIndex);
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			// This runs in the tunnelling phase, before the inner TextBox sees the key, so a
			// handled key does not also act on the text. The checks look at the list's
			// ItemsSource, while the movement walks the control's ItemsSource. If the helper
			// returns null, the selection stays put.
			if (e.Key == Key.Down && _itemsList.ItemsSource?.Cast<object>().Any() == true)
			{
				_itemsList.SelectedItem = ItemsSource?.Cast<object>().NextOrDefault(_itemsList.SelectedItem) ?? _itemsList.SelectedItem;
				e.Handled               = true;
			}

			if (e.Key == Key.Up && _itemsList.ItemsSource?.Cast<object>().Any() == true)
			{
				_itemsList.SelectedItem = ItemsSource?.Cast<object>().PreviousOrDefault(_itemsList.SelectedItem) ?? _itemsList.SelectedItem;
				e.Handled               = true;
			}

			if (e.Key == Key.Home)
				if (_itemsList.ItemsSource?.Cast<object>().Any() == true)
				{
					_itemsList.SelectedItem = ItemsSource?.Cast<object>().FirstOrDefault();
					e.Handled               = true;
				}

			if (e.Key == Key.End && _itemsList.ItemsSource?.Cast<object>().Any() == true)
			{
				_itemsList.SelectedItem = ItemsSource?.Cast<object>().LastOrDefault();
				e.Handled               = true;
			}

			// Only the left Ctrl key is checked. Ctrl+1 to Ctrl+9 map to template indexes 0 to 8.
			// Ctrl+0 gives -1, which TryInsertTemplateAt ignores, but the key is still marked
			// handled.
			if (e.Key >= Key.D0
			 && e.Key <= Key.D9 &&
				Keyboard.IsKeyDown(Key.LeftCtrl))
			{
				TryInsertTemplateAt(e.Key - Key.D0 - 1);
				e.Handled = true;
			}

			// Without a selected item, Return and Escape pass through to the TextBox.
			if (e.Key == Key.Return && _itemsList.SelectedItem != null)
			{
				InsertSelectedSuggestion(_itemsList.SelectedItem);
				e.Handled = true;
			}

			if (e.Key == Key.Escape && _itemsList.SelectedItem != null)
			{
				CloseSuggestions();
				e.Handled = true;
			}
		}

		private void TryInsertTemplateAt(int index)
		{
			var array = TemplatesItemsSource;
			// A missing array, a negative index or an index past the end inserts nothing.
			if (array == null || index < 0 || array.Length <= index)
				return;

			var t = array[index];
			AppendText(t.Content);
		}
	}
}
