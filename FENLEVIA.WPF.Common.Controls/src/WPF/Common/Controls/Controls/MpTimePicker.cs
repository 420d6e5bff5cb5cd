/*
 * Edits a nullable TimeSpan through a text field, an hour value and a minute value that stay in
 * step. Time is the hub: setting it rewrites TimeString, HoursPart and MinutesPart, and each of
 * those writes back to Time when it changes. The round trip ends because each callback returns
 * early when old and new values are equal. A dependency property also raises no change callback
 * when it is assigned the value it already holds. Text typed into the template's PART_ValueTextBox
 * is pushed to its binding source only on Return or focus loss.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENLEVIA.WPF.Common.Controls.Tools.InnerHelpers;


namespace FENLEVIA.WPF.Common.Controls.Controls
{
	public class MpTimePicker: Control
	{
		public bool IsPopupOpen
		{
			get => (bool)GetValue(IsPopupOpenProperty);
			set => SetValue(IsPopupOpenProperty, value);
		}
		/// <summary>
		/// Hours 0 to 23 and minutes 0, 5, ..., 55 (12 entries), exposed for the template to bind
		/// to.
		/// </summary>
		public int[] HourHints   { get; } = Enumerable.Range(0,                24).ToArray();
		public int[] MinuteHints { get; } = Enumerable.Range(0,                12).Select(i => i * 5).ToArray();

		/// <summary>
		/// TryParse tries these in order and the first match wins. They are TimeSpan custom
		/// formats, so the colon has to be escaped as a literal.
		/// </summary>
		private static readonly string[] _allowedFormats =
		{
			"HH\\:mm",
			"hh\\:mm",
			"HHmm",
			"hhmm",
			"H\\:mm",
			"h\\:mm",
			"HH\\:mm\\:ss",
			"hh\\:mm\\:ss",
			"HH",
			"hh"
		};


		#region Properties

		public static readonly DependencyProperty IsPopupOpenProperty =
			DependencyProperty.Register(
				"IsPopupOpen",
				typeof(bool),
				typeof(MpTimePicker));

		public static readonly DependencyProperty TimeProperty =
			DependencyProperty
			   .Register(
					"Time",
					typeof(TimeSpan?),
					typeof(MpTimePicker),
					new FrameworkPropertyMetadata(
						defaultValue:         default(TimeSpan?),
						flags:                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
						propertyChangedCallback: OnTimeChanged
					)
				);
		private static void OnTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as MpTimePicker)?.OnTimeChanged(e);
		}
		public TimeSpan? Time
		{
			get => GetValue(TimeProperty) as TimeSpan?;
			set => SetValue(TimeProperty, value);
		}


		public static readonly DependencyProperty TimeStringProperty =
			DependencyProperty
			   .Register(
					"TimeString",
					typeof(string),
					typeof(MpTimePicker),
					new FrameworkPropertyMetadata(
						defaultValue:         default(string),
						flags:                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
						propertyChangedCallback: OnTimeStringChanged
					)
				);

		/// <summary>
		/// The default hh\:mm renders 9 h 5 min as "09:05".
		/// </summary>
		public static readonly DependencyProperty TimeStringFormatProperty =
			DependencyProperty
			   .Register(
					"TimeStringFormat",
					typeof(string),
					typeof(MpTimePicker),
					new FrameworkPropertyMetadata(
						defaultValue:         @"hh\:mm",
						flags:                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
						propertyChangedCallback: OnTimeStringFormatChanged
					)
				);
		/// <summary>
		/// Only re-renders the text in the new format. A null Time leaves TimeString as it is.
		/// </summary>
		private static void OnTimeStringFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is MpTimePicker picker && picker.Time != null)
				picker.TimeString = picker.Time.Value.ToString(picker.TimeStringFormat);
		}
		private static void OnTimeStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as MpTimePicker)?.OnTimeStringChanged(e);
		}
		public string TimeString
		{
			get => GetValue(TimeStringProperty) as string;
			set => SetValue(TimeStringProperty, value);
		}
		public string TimeStringFormat
		{
			get => GetValue(TimeStringFormatProperty) as string;
			set => SetValue(TimeStringFormatProperty, value);
		}


		public static readonly DependencyProperty HoursPartProperty =
			DependencyProperty
			   .Register(
					"HoursPart",
					typeof(int?),
					typeof(MpTimePicker),
					new FrameworkPropertyMetadata(
						defaultValue:         default(int?),
						flags:                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
						propertyChangedCallback: OnHoursPartChanged
					)
				);
		private static void OnHoursPartChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as MpTimePicker)?.OnHoursPartChanged(e);
		}
		public int? HoursPart
		{
			get => GetValue(HoursPartProperty) as int?;
			set => SetValue(HoursPartProperty, value);
		}


		public static readonly DependencyProperty MinutesPartProperty =
			DependencyProperty
			   .Register(
					"MinutesPart",
					typeof(int?),
					typeof(MpTimePicker),
					new FrameworkPropertyMetadata(
						defaultValue:         default(int?),
						flags:                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
						propertyChangedCallback: OnMinutesPartChanged
					)
				);
		private static void OnMinutesPartChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as MpTimePicker)?.OnMinutesPartChanged(e);
		}
		public int? MinutesPart
		{
			get => GetValue(MinutesPartProperty) as int?;
			set => SetValue(MinutesPartProperty, value);
		}
		#endregion

		static MpTimePicker()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
				typeof(MpTimePicker),
				new FrameworkPropertyMetadata(typeof(MpTimePicker))
			);
		}

		private TextBox _valueTextBox;

		public override void OnApplyTemplate()
		{
			_valueTextBox = TemplatePartFinder.FindTemplatePart<TextBox>(GetTemplateChild, "PART_ValueTextBox");

			// A template without this text box still works; only the commits on Return and on
			// focus loss are lost.
			if (_valueTextBox != null)
			{
				_valueTextBox.LostFocus       += OnValueTextLostFocus;
				_valueTextBox.PreviewKeyDown  += OnValueTextPreviewKeyDown;
			}

			base.OnApplyTemplate();
		}

		private void OnValueTextPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key != Key.Return)
				return;

			UpdateValueTextBinding();
		}

		private void OnValueTextLostFocus(object sender, RoutedEventArgs e)
		{
			UpdateValueTextBinding();
		}

		/// <summary>
		/// Pushes the text box's current text to the source of its Text binding. Without such a
		/// binding nothing happens.
		/// </summary>
		private void UpdateValueTextBinding()
		{
			_valueTextBox
			   ?.GetBindingExpression(TextBox.TextProperty)
			   ?.UpdateSource();
		}

		private void OnHoursPartChanged(DependencyPropertyChangedEventArgs e)
		{
			// Returns when old and new values are equal, including null to null.
			if (e.NewValue?.Equals(e.OldValue) ?? (e.OldValue == null))
				return;

			var hoursPart = e.NewValue as int?;
			// Minutes come from the current Time, else from MinutesPart, else 0, and seconds are
			// dropped. With Time at 10:45, setting HoursPart to 7 gives 07:45. A null HoursPart
			// leaves Time alone.
			if (hoursPart != null)
				Time = new TimeSpan(hoursPart.Value, Time?.Minutes ?? MinutesPart.GetValueOrDefault(), 0);
		}

		private void OnMinutesPartChanged(DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue?.Equals(e.OldValue) ?? (e.OldValue == null))
				return;

			var minutesPart = e.NewValue as int?;
			// Works like the hour case: with no Time and HoursPart null, setting MinutesPart to 30
			// gives 00:30.
			if (minutesPart != null)
				Time = new TimeSpan(Time?.Hours ?? HoursPart.GetValueOrDefault(), minutesPart.Value, 0);
		}

		private void OnTimeChanged(DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue?.Equals(e.OldValue) ?? (e.OldValue == null))
				return;

			// A null Time clears all three mirrors.
			TimeString   = Time?.ToString(TimeStringFormat);
			HoursPart    = Time?.Hours;
			MinutesPart  = Time?.Minutes;

		}

		private void OnTimeStringChanged(DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue?.Equals(e.OldValue) ?? (e.OldValue == null))
				return;

			// Unparseable text sets Time to null and then blanks TimeString, so "ab" clears both
			// the text and the value.
			Time = TryParse(e.NewValue?.ToString());

			if (Time == null)
				TimeString = null;
		}

		private TimeSpan? TryParse(string text)
		{
			if (string.IsNullOrEmpty(text))
				return null;

			// Pads single characters, so "7" becomes "07" and parses as 7 hours. "0930" ends up as
			// 9 h 30 min, and "7:30" as 7 h 30 min.
			text = text.PadLeft(2, '0');

			foreach (var format in _allowedFormats)
				if (TimeSpan.TryParseExact(text, format, CultureInfo.CurrentCulture, out var result))
					return result;

			return null;
		}

		protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
		{
			// Double-clicking anywhere on the control toggles the popup flag.
			IsPopupOpen = !IsPopupOpen;
			base.OnMouseDoubleClick(e);
		}
	}
}
