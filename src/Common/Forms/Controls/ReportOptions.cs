/*
 * Loads the saved header, footer and logo choices from a small "Name=value" text file into this
 * control's combo boxes and check box, once, on the first OnLoad outside the designer. It then
 * hooks FormClosed on the form that holds it, and writes the current values back only if that form
 * closes with DialogResult.OK. ReadSettings is static and internal, so other code in the assembly
 * reads the same file and keys without an instance. The key constants are the link between the
 * writer and every reader.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelreRo.Common.Forms.Controls
{
    /// <summary>
    /// The report options page: the text printed at the top (header) and the bottom (footer) of
    /// reports, and whether the company logo is shown. The control keeps the choices itself in
    /// ReportOptions.txt in the shared application-data folder, beside the company logo (see
    /// LogoControl). It reads them when it loads and writes them when its form closes with OK.
    /// </summary>
    public class ReportOptions : UserControl
    {
        /// <summary>
        /// These are the names before the "=" in the file; renaming one means values saved under
        /// the old name are no longer found.
        /// </summary>
        internal const string headerKey = "Header";
        internal const string footerKey = "Footer";
        internal const string showLogoKey = "ShowLogo";

        private object reportFilter;
        /// <summary>
        /// Guards OnLoad so a later OnLoad neither reloads the file over the user's edits nor adds
        /// a second FormClosed handler.
        /// </summary>
        private bool settingsLoaded;
        /// <summary>
        /// Kept so the close handler removes itself from, and reads DialogResult of, the same form
        /// it was attached to.
        /// </summary>
        private Form hostForm;
        private GroupBox groupBoxHeaderFooter;
        private Label labelHeader;
        private Label labelFooter;
        private ComboBox comboBoxHeader;
        private ComboBox comboBoxFooter;
        private CheckBox checkBoxShowLogo;

        #region Constructors
        public ReportOptions()
        {
            initializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The filter of the report these options are shown for; the Options page has none (null).
        /// </summary>
        [DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ReportFilter
        {
            get { return reportFilter; }
            set { reportFilter = value; }
        }

        /// <summary>
        /// The text printed at the top of reports; empty for none.
        /// </summary>
        public string SelectedHeader
        {
            // Text rather than SelectedItem, so text the user typed that is not in the list is
            // returned as well.
            get { return comboBoxHeader.Text; }
            // Null is stored as empty, the same as picking the blank first item of the list.
            set { comboBoxHeader.Text = (value == null ? String.Empty : value); }
        }

        /// <summary>
        /// The text printed at the bottom of reports; empty for none.
        /// </summary>
        public string SelectedFooter
        {
            get { return comboBoxFooter.Text; }
            set { comboBoxFooter.Text = (value == null ? String.Empty : value); }
        }

        /// <summary>
        /// Whether reports show the company logo.
        /// </summary>
        public bool ShowLogo
        {
            get { return checkBoxShowLogo.Checked; }
            set { checkBoxShowLogo.Checked = value; }
        }
        #endregion

        #region Settings file
        /// <summary>
        /// ReportOptions.txt in the shared application-data folder, beside CompanyLogo.png.
        /// </summary>
        private static string settingsFilePath
        {
            get
            {
                // Path.Combine is nested to join three parts: the common application-data folder,
                // then "TrainingManager", then "ReportOptions.txt".
                return Path.Combine(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "TrainingManager"), "ReportOptions.txt");
            }
        }

        /// <summary>
        /// The saved choices by name, one "Name=value" line each; none when nothing is saved.
        /// The reports read them too (TelreRoReport).
        /// </summary>
        internal static Dictionary<string, string> ReadSettings()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            string path = settingsFilePath;
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    // The split is at the first "=", so a value may itself contain "=":
                    // "Header=A=B" gives key "Header" and value "A=B". A line with no "=" (-1) or
                    // starting with one (0) is skipped, and a repeated key keeps its last value.
                    int separator = line.IndexOf('=');
                    if (separator > 0)
                    {
                        values[line.Substring(0, separator)] = line.Substring(separator + 1);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Reads the saved choices. A missing file keeps the current values.
        /// </summary>
        private void loadSettings()
        {
            Dictionary<string, string> values = ReadSettings();
            string value;
            // Each value is applied only when its key is present, so a missing key leaves the
            // value already in the control.
            if (values.TryGetValue(headerKey, out value))
            {
                SelectedHeader = value;
            }
            if (values.TryGetValue(footerKey, out value))
            {
                SelectedFooter = value;
            }
            bool showLogo;
            // bool.TryParse takes "True" or "False" in any case; any other text leaves the check
            // box as it is.
            if (values.TryGetValue(showLogoKey, out value) && bool.TryParse(value, out showLogo))
            {
                ShowLogo = showLogo;
            }
        }

        private void saveSettings()
        {
            string path = settingsFilePath;
            // Needed on the first save, because File.WriteAllLines does not create missing
            // folders; CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // ShowLogo.ToString() writes "True" or "False", which bool.TryParse in loadSettings
            // reads back; the order of the lines does not matter to ReadSettings.
            string[] lines = new string[] {
                headerKey + "=" + oneLine(SelectedHeader),
                footerKey + "=" + oneLine(SelectedFooter),
                showLogoKey + "=" + ShowLogo.ToString() };
            // The whole file is replaced each time, so any line other than these three is not
            // kept.
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }

        private static string oneLine(string text)
        {
            // A line break inside a value would turn its second part into a line that ReadSettings
            // drops or misreads; for example "A\r\nB" is written as "A  B".
            return text.Replace("\r", " ").Replace("\n", " ");
        }
        #endregion

        #region Event Handlers
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // DesignMode stops the designer from reading the file and hooking a form that is only
            // being designed.
            if (!settingsLoaded && !this.DesignMode)
            {
                settingsLoaded = true;
                loadSettings();
                // FindForm gives null when the control is not yet on a form; the choices are then
                // loaded but never saved.
                hostForm = this.FindForm();
                if (hostForm != null)
                {
                    hostForm.FormClosed += new FormClosedEventHandler(hostForm_FormClosed);
                }
            }
        }

        /// <summary>
        /// The choices are kept when the form is closed with OK, and dropped otherwise.
        /// </summary>
        private void hostForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detached first, so the handler does not keep a reference from the form to this
            // control.
            hostForm.FormClosed -= new FormClosedEventHandler(hostForm_FormClosed);
            // Any other result, such as Cancel from the close box, drops the user's changes, and
            // the file keeps its last saved values.
            if (hostForm.DialogResult == DialogResult.OK)
            {
                saveSettings();
            }
        }
        #endregion

        #region Layout
        private void initializeComponent()
        {
            this.groupBoxHeaderFooter = new GroupBox();
            this.labelHeader = new Label();
            this.labelFooter = new Label();
            this.comboBoxHeader = new ComboBox();
            this.comboBoxFooter = new ComboBox();
            this.checkBoxShowLogo = new CheckBox();
            // Layout is suspended while the child controls are set up and resumed at the end, so
            // it is computed once with every property in place.
            this.groupBoxHeaderFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxHeaderFooter
            // 
            this.groupBoxHeaderFooter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxHeaderFooter.Controls.Add(this.labelHeader);
            this.groupBoxHeaderFooter.Controls.Add(this.comboBoxHeader);
            this.groupBoxHeaderFooter.Controls.Add(this.labelFooter);
            this.groupBoxHeaderFooter.Controls.Add(this.comboBoxFooter);
            this.groupBoxHeaderFooter.Controls.Add(this.checkBoxShowLogo);
            this.groupBoxHeaderFooter.Location = new Point(8, 8);
            this.groupBoxHeaderFooter.Name = "groupBoxHeaderFooter";
            this.groupBoxHeaderFooter.Size = new Size(434, 116);
            this.groupBoxHeaderFooter.TabIndex = 0;
            this.groupBoxHeaderFooter.TabStop = false;
            this.groupBoxHeaderFooter.Text = "Report header and footer";
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Location = new Point(12, 27);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Text = "Header:";
            // 
            // comboBoxHeader
            // 
            this.comboBoxHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The empty first item lets the user pick "no header" from the list; the footer list
            // holds the same three choices.
            this.comboBoxHeader.Items.AddRange(new object[] {
                "",
                "Confidential",
                "For internal use only"});
            this.comboBoxHeader.Location = new Point(70, 24);
            // Limits typed text to 200 characters, which also bounds the length of the line
            // saveSettings writes.
            this.comboBoxHeader.MaxLength = 200;
            this.comboBoxHeader.Name = "comboBoxHeader";
            this.comboBoxHeader.Size = new Size(350, 21);
            this.comboBoxHeader.TabIndex = 0;
            // 
            // labelFooter
            // 
            this.labelFooter.AutoSize = true;
            this.labelFooter.Location = new Point(12, 56);
            this.labelFooter.Name = "labelFooter";
            this.labelFooter.Text = "Footer:";
            // 
            // comboBoxFooter
            // 
            this.comboBoxFooter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxFooter.Items.AddRange(new object[] {
                "",
                "Confidential",
                "For internal use only"});
            this.comboBoxFooter.Location = new Point(70, 53);
            this.comboBoxFooter.MaxLength = 200;
            this.comboBoxFooter.Name = "comboBoxFooter";
            this.comboBoxFooter.Size = new Size(350, 21);
            this.comboBoxFooter.TabIndex = 1;
            // 
            // checkBoxShowLogo
            // 
            this.checkBoxShowLogo.AutoSize = true;
            this.checkBoxShowLogo.Location = new Point(70, 84);
            this.checkBoxShowLogo.Name = "checkBoxShowLogo";
            this.checkBoxShowLogo.TabIndex = 2;
            this.checkBoxShowLogo.Text = "Show the company logo on reports";
            this.checkBoxShowLogo.UseVisualStyleBackColor = true;
            // 
            // ReportOptions
            // 
            this.Controls.Add(this.groupBoxHeaderFooter);
            this.Name = "ReportOptions";
            this.Size = new Size(450, 140);
            this.groupBoxHeaderFooter.ResumeLayout(false);
            this.groupBoxHeaderFooter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
