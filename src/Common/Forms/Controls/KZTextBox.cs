using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TelreRo.Common.Forms.Controls
{
    /// <summary>
    /// A text box for numbers. It lets through only the keys that fit AllowKeysType, raises
    /// ValidationFailed when it is validated with text that is not such a number (empty text is
    /// valid), switches its background between FocusColor and NormalColor, and while it has the
    /// focus shows StatusBarText in the given status bar.
    /// </summary>
    public class KZTextBox : TextBox
    {
        public event EventHandler ValidationFailed;

        private EnforcedDataType allowKeysType = EnforcedDataType.NUMERIC;
        private Color focusColor = SystemColors.Window;
        private Color normalColor = SystemColors.Window;
        private StatusBar statusBar;
        private int panelNumber;
        private string statusBarText = String.Empty;
        private string previousStatusBarText;

        #region Constructors
        public KZTextBox()
        {
        }

        public KZTextBox(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Whole numbers (NUMERIC) or numbers with a decimal part (Decimal).
        /// </summary>
        [DefaultValue(EnforcedDataType.NUMERIC)]
        public EnforcedDataType AllowKeysType
        {
            get { return allowKeysType; }
            set { allowKeysType = value; }
        }

        /// <summary>
        /// Background while the box has the focus.
        /// </summary>
        public Color FocusColor
        {
            get { return focusColor; }
            set { focusColor = value; }
        }

        /// <summary>
        /// Background while the box does not have the focus.
        /// </summary>
        public Color NormalColor
        {
            get { return normalColor; }
            set
            {
                normalColor = value;
                if (!this.Focused)
                {
                    this.BackColor = value;
                }
            }
        }

        /// <summary>
        /// The status bar that shows StatusBarText while the box has the focus; null for none.
        /// </summary>
        [DefaultValue(null)]
        public StatusBar StatusBar
        {
            get { return statusBar; }
            set { statusBar = value; }
        }

        /// <summary>
        /// The panel of StatusBar that shows the text, when the status bar shows panels.
        /// </summary>
        [DefaultValue(0)]
        public int PanelNumber
        {
            get { return panelNumber; }
            set { panelNumber = value; }
        }

        /// <summary>
        /// The hint shown in the status bar while the box has the focus.
        /// </summary>
        [DefaultValue("")]
        public string StatusBarText
        {
            get { return statusBarText; }
            set { statusBarText = (value == null ? String.Empty : value); }
        }
        #endregion

        #region Overrides
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !isAllowedChar(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            this.BackColor = focusColor;
            showStatusBarText();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            this.BackColor = normalColor;
            restoreStatusBarText();
            base.OnLeave(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!isValidText(this.Text.Trim()))
            {
                if (ValidationFailed != null)
                {
                    ValidationFailed(this, EventArgs.Empty);
                }
            }
        }
        #endregion

        #region Helpers
        private string decimalSeparator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        /// <summary>
        /// Digits always; for Decimal also one decimal separator.
        /// </summary>
        private bool isAllowedChar(char c)
        {
            if (char.IsDigit(c))
            {
                return true;
            }
            if (allowKeysType == EnforcedDataType.Decimal && decimalSeparator.IndexOf(c) >= 0)
            {
                // Only one separator, unless it replaces selected text that holds the first one.
                string remaining = this.Text.Remove(this.SelectionStart, this.SelectionLength);
                return remaining.IndexOf(decimalSeparator, StringComparison.Ordinal) < 0;
            }
            return false;
        }

        private bool isValidText(string text)
        {
            if (text.Length == 0)
            {
                return true;
            }
            if (allowKeysType == EnforcedDataType.NUMERIC)
            {
                long wholeNumber;
                return long.TryParse(text, NumberStyles.None, CultureInfo.CurrentCulture, out wholeNumber);
            }
            decimal number;
            return decimal.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out number);
        }

        private void showStatusBarText()
        {
            if (statusBar == null)
            {
                return;
            }
            if (statusBar.ShowPanels && panelNumber >= 0 && panelNumber < statusBar.Panels.Count)
            {
                previousStatusBarText = statusBar.Panels[panelNumber].Text;
                statusBar.Panels[panelNumber].Text = statusBarText;
            }
            else
            {
                previousStatusBarText = statusBar.Text;
                statusBar.Text = statusBarText;
            }
        }

        private void restoreStatusBarText()
        {
            if (statusBar == null || previousStatusBarText == null)
            {
                return;
            }
            if (statusBar.ShowPanels && panelNumber >= 0 && panelNumber < statusBar.Panels.Count)
            {
                statusBar.Panels[panelNumber].Text = previousStatusBarText;
            }
            else
            {
                statusBar.Text = previousStatusBarText;
            }
            previousStatusBarText = null;
        }
        #endregion
    }
}
