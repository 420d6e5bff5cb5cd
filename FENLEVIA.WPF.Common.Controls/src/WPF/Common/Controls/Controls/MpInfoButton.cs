/*
 * Button that opens a web search for a term, or a fixed address when one is given. A change to
 * either property makes the search command re-query its enabled state. Running the command builds
 * the address and hands it to the browser helper on the UI thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FENLEVIA.Common.Helpers;
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Common.Controls.Tools.Extensions;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpInfoButton : Button
    {
        /// <summary>
        /// The escaped search term is appended directly to this prefix.
        /// </summary>
        private const string _searchUrlBase = "https://www.portal.example/szukaj?q=";

        public static readonly DependencyProperty SearchTermProperty = DependencyProperty.Register(
            nameof(SearchTerm), typeof(string), typeof(MpInfoButton),
            new PropertyMetadata(OnSearchTermChanged));

        public static readonly DependencyProperty OverridenUrlProperty = DependencyProperty.Register(
            nameof(OverridenUrl), typeof(string), typeof(MpInfoButton),
            new PropertyMetadata(null, OnOverridenUrlChanged));

        private static void OnSearchTermChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            (d as MpInfoButton)?.OnSearchTermChanged(e);

        /// <summary>
        /// Both properties share one instance handler, because either one can change whether a
        /// search is possible.
        /// </summary>
        private static void OnOverridenUrlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            (d as MpInfoButton)?.OnSearchTermChanged(e);

        static MpInfoButton() =>
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MpInfoButton),
                new FrameworkPropertyMetadata(typeof(MpInfoButton)));

        public MpInfoButton() => RequestSearchCommand =
            new CallbackCommand(RequestSearch, CanRequestSearch);

        public CallbackCommand RequestSearchCommand { get; }

        public string SearchTerm
        {
            get => GetValue(SearchTermProperty) as string;
            set => SetValue(SearchTermProperty, value);
        }

        public string OverridenUrl
        {
            get => GetValue(OverridenUrlProperty) as string;
            set => SetValue(OverridenUrlProperty, value);
        }

        /// <summary>
        /// The command is enabled when either property is non-empty.
        /// </summary>
        private bool CanRequestSearch(object arg) => !string.IsNullOrEmpty(SearchTerm) || !string.IsNullOrEmpty(OverridenUrl);

        private void OnSearchTermChanged(DependencyPropertyChangedEventArgs e) =>
            RequestSearchCommand?.Notify();

        private void RequestSearch(object parameter)
        {
            this.OnUiThread(() => { WebBrowserHelper.RequestNavigate(GetUrl()); });
        }

        /// <summary>
        /// The ?? operator tests only for null, so an empty OverridenUrl is still used in place of
        /// the search address. For SearchTerm "a b" with no override, the term becomes "a%20b" and
        /// is appended to the prefix.
        /// </summary>
        private string GetUrl() => OverridenUrl ?? _searchUrlBase + PrepareSearchTerm(SearchTerm);

        private string PrepareSearchTerm(string searchTerm)
        {
            // A null or empty term yields the bare prefix.
            if (string.IsNullOrEmpty(searchTerm))
            {
                return string.Empty;
            }

            return Uri.EscapeDataString(searchTerm);
        }
    }
}
