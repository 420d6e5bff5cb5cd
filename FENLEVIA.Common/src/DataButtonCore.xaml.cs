/*
 * Shows one DataRow as a coloured, clickable label whose text is built from chosen columns of the
 * row and whose colours come from brush properties and flags. Setting Cache, DisplayPreferences or
 * OverRide reruns SetDescription, and setting BasicBrush, TextColour, IsFirst, IsLast or OverRide
 * reruns SetColor, so a property change repaints at once. While OverRide is set, the row text is
 * replaced by a fixed error string and the colours by red and yellow. Mouse enter paints a hover
 * colour, and mouse leave restores the resting colours through SetColor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;

namespace FENLEVIA.Common
{
    /// <summary>
    /// Interaction logic for DataButtonCore.xaml
    /// </summary>
    public partial class DataButtonCore : UserControl
    {
        private string _description = "No data"; //default description
        private bool _isFirst = false;
        private bool _isLast = false;
        private bool _isPrimary = false;
        private int _zOrder = 0;
        private const string _errorString = "Broken referential integrity";
        private System.Windows.Media.Brush _basicBrush = System.Windows.Media.Brushes.DarkBlue;
        private System.Windows.Media.Brush _mouseOverBrush = System.Windows.Media.Brushes.Black;
        private System.Windows.Media.Brush _textColour = System.Windows.Media.Brushes.White;
        /// <summary>
        /// Column indexes of Cache, joined in list order to make the description; when the list is
        /// empty, SetDescription picks a column and appends its index here, so the list grows
        /// during that call.
        /// </summary>
        private List<int> _displayPreferences = new List<int>(); // preferred display column
        private bool _overRide = false;
        private bool _isPinned = false;
        private DataRow _cache;
        /// <summary>
        /// Pinning is shown only by the stroke of the bottom shape: dark red when pinned, dark gray
        /// otherwise.
        /// </summary>
        public bool IsPinned { get { return _isPinned; } set { _isPinned = value; if (_isPinned) { _buttonBottom.Stroke = System.Windows.Media.Brushes.DarkRed; } else { _buttonBottom.Stroke = System.Windows.Media.Brushes.DarkGray; } } }
        public double DescriptionFontSize { get { return _buttonDescription.FontSize; } set { _buttonDescription.FontSize = value; } }
        public bool OverRide { get { return _overRide; } set { _overRide = value; SetDescription(); SetColor(); } }
        public System.Windows.Media.Brush BasicBrush { get { return _basicBrush; } set { _basicBrush = value; SetColor(); } }
        /// <summary>
        /// No repaint here, because this brush is applied only on mouse enter.
        /// </summary>
        public System.Windows.Media.Brush MouseOverBrush { get { return _mouseOverBrush; } set { _mouseOverBrush = value; } }
        public System.Windows.Media.Brush TextColour { get { return _textColour; } set { _textColour = value; SetColor(); } }
        public List<int> DisplayPreferences { get { return _displayPreferences; } set { _displayPreferences = value; SetDescription(); } }
        public DataRow Cache { get { return _cache; } set { _cache = value; SetDescription(); } }
        public int ZOrder { get { return _zOrder; } set { _zOrder = value; } }
        public bool IsPrimary { get { return _isPrimary; } set { _isPrimary = value; } }
        public bool IsFirst { get { return _isFirst; } set { _isFirst = value; SetColor(); } }
        public bool IsLast { get { return _isLast; } set { _isLast = value; SetColor(); } }
        /// <summary>
        /// Blank or whitespace text is replaced by a placeholder, and the text block and tooltip
        /// both follow the stored value.
        /// </summary>
        public string Description { get { return _description; } set { _description = (value.Trim() == string.Empty) ? "No Data" : value; _buttonDescription.Text = _description; this.ToolTip = _description; } }
        public DataButtonCore()
        {
            InitializeComponent();
            _buttonDescription.Text = _description;
            this.ToolTip = Description;
            SetColor();
        }
        #region Events
        /// <summary>
        /// While overridden, hover uses dark red, a different shade from the red that SetColor
        /// shows, so the hover still shows.
        /// </summary>
        private void EventGrabber_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!_overRide)
            {
                _baseColor.Fill = _mouseOverBrush;
            }
            else
            {
                _baseColor.Fill = System.Windows.Media.Brushes.DarkRed;
                _buttonDescription.Foreground = System.Windows.Media.Brushes.Yellow;
            }
        }

        private void EventGrabber_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetColor();
        }
        #endregion
        #region Internals
        private void SetColor()
        {
            if (!_overRide)
            {
                _baseColor.Fill = _basicBrush;
                _buttonDescription.Foreground = _textColour;
            }
            else
            {
                _baseColor.Fill = System.Windows.Media.Brushes.Red;
                _buttonDescription.Foreground = System.Windows.Media.Brushes.Yellow;
            }
        }
        /// <summary>
        /// Builds Description from Cache. When Cache is null, the previous description stays, and
        /// it also stays when every preferred column yields blank text.
        /// </summary>
        private void SetDescription()
        {
            StringBuilder sb = new StringBuilder();
            if (!_overRide)
            {
                if (_cache != null && _displayPreferences.Count > 0)
                {
                    foreach (int i in _displayPreferences)
                    {
                        // An index that fails, such as one past the row's column count, is skipped
                        // silently so the other columns still show.
                        try
                        {
                            // Example: preferences [2, 0] with values "Smith " and "Ann" give
                            // "Smith Ann " here, which becomes "Smith Ann" after the final trim.
                            sb.Append(_cache[i].ToString().Trim() + " ");
                        }
                        catch
                        {
                        }
                    }
                    if (sb.ToString().Trim().Length > 0)
                    {
                        Description = sb.ToString().Trim();
                    }
                }
                else if (_cache != null && _displayPreferences.Count == 0)
                {
                    // Only the first string-typed column is taken; for example, columns Id (int)
                    // and Name (string) holding "Bob" give "Bob" and store index 1.
                    for (int i = 0; i < _cache.Table.Columns.Count; i++)
                    {
                        if (_cache.Table.Columns[i].DataType == typeof(string))
                        {
                            sb.Append(_cache[i].ToString().Trim());
                            _displayPreferences.Add(i);
                            break;
                        }

                    }
                    if (sb.ToString().Trim().Length > 0)
                    {
                        Description = sb.ToString().Trim();
                    }
                    else
                    {
                        // Fallback used when there is no string column or its value is blank:
                        // column 0 is shown and 0 is stored, so the list can end up holding two
                        // indexes, such as [1, 0], for later calls.
                        sb.Append(_cache[0].ToString());
                        _displayPreferences.Add(0);
                        if (sb.Length > 0)
                        {
                            Description = sb.ToString().Trim();
                        }
                    }
                }
            }
            else
            {
                Description = _errorString;
            }
            // Keeps the tooltip matching the current description on every path, including those
            // that leave Description unchanged.
            this.ToolTip = Description;
        }
        #endregion
    }
}
