using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// A search text box that shows DefaultText in grey while it is empty and does not have the
    /// focus. While the placeholder shows, Text returns DefaultText, so callers compare Text with
    /// DefaultText to tell "no search".
    /// </summary>
    public class TextSearchBox : TextBox
    {
        private string defaultText = String.Empty;
        private bool showingDefaultText;
        private bool swappingDefaultText;
        private Color placeholderColor = SystemColors.GrayText;
        private Color textColor = SystemColors.WindowText;

        #region Public Properties
        /// <summary>
        /// The grey text shown while the box is empty.
        /// </summary>
        [DefaultValue("")]
        public string DefaultText
        {
            get { return defaultText; }
            set
            {
                defaultText = (value == null ? String.Empty : value);
                if (showingDefaultText)
                {
                    setBaseText(defaultText);
                }
            }
        }

        /// <summary>
        /// The text typed; DefaultText while the placeholder shows. Setting it to an empty string
        /// or to DefaultText shows the placeholder unless the box has the focus.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if ((String.IsNullOrEmpty(value) || value == defaultText) && !this.Focused && defaultText.Length > 0)
                {
                    showingDefaultText = true;
                    base.ForeColor = placeholderColor;
                    base.Text = defaultText;
                }
                else
                {
                    showingDefaultText = false;
                    base.ForeColor = textColor;
                    base.Text = value;
                }
            }
        }
        #endregion

        #region Overrides
        protected override void OnEnter(EventArgs e)
        {
            if (showingDefaultText)
            {
                showingDefaultText = false;
                base.ForeColor = textColor;
                setBaseText(String.Empty);
            }
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (base.Text.Length == 0 && defaultText.Length > 0)
            {
                showingDefaultText = true;
                base.ForeColor = placeholderColor;
                setBaseText(defaultText);
            }
        }

        /// <summary>
        /// Swapping between an empty box and the placeholder changes nothing the callers search
        /// for, so it raises no TextChanged.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!swappingDefaultText)
            {
                base.OnTextChanged(e);
            }
        }
        #endregion

        private void setBaseText(string text)
        {
            swappingDefaultText = true;
            try
            {
                base.Text = text;
            }
            finally
            {
                swappingDefaultText = false;
            }
        }
    }
}
