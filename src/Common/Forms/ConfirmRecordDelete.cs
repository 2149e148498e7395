/*
 * Builds a delete confirmation dialog with an icon, a bold summary, an explanation and three
 * stacked buttons, each bound to a DialogResult. initializeComponent creates the controls with
 * default texts, and the constructor then applies DialogType. The caller may change the texts, the
 * icon and the visibility of the set-inactive button before calling ShowDialog. Placement happens
 * only in OnLoad, which measures the wrapped label texts, stacks the visible buttons and fits the
 * dialog height to them. Texts changed after the dialog is shown are therefore not placed again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Asks how to delete records that other records depend on. ShowDialog returns
    /// DialogResult.Yes to delete the records with their related records, DialogResult.No to set
    /// the records inactive instead, and DialogResult.Cancel to keep them. The set-inactive choice
    /// can be hidden with DisplaySetInactiveButton(false).
    /// </summary>
    public class ConfirmRecordDelete : KryptonForm
    {
        /// <summary>
        /// Layout measures in pixels. The text column starts at 12 + 32 + 12 = 56 and is 460 - 56 -
        /// 12 = 392 wide.
        /// </summary>
        private const int dialogWidth = 460;
        private const int margin = 12;
        private const int iconSize = 32;
        private const int buttonHeight = 30;

        private KZDialogType dialogType;
        /// <summary>
        /// Remembers the choice made through DisplaySetInactiveButton, so OnLoad can lay out the
        /// right buttons. The button shows by default.
        /// </summary>
        private bool setInactiveVisible = true;
        private PictureBox pictureBoxIcon;
        private Label labelHeaderSummary;
        private Label labelHeader;
        private KryptonButton buttonDeleteAll;
        private KryptonButton buttonSetInactive;
        private KryptonButton buttonCancel;

        #region Constructors
        public ConfirmRecordDelete(KZDialogType dialogType)
        {
            initializeComponent();
            // This must follow initializeComponent, because the setter writes to pictureBoxIcon.
            this.DialogType = dialogType;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Information or Warning; decides the icon.
        /// </summary>
        public KZDialogType DialogType
        {
            get { return dialogType; }
            set
            {
                dialogType = value;
                // Warning gets the system warning icon, and every other value gets the information
                // icon, centred in the 32-pixel box.
                pictureBoxIcon.Image = (value == KZDialogType.Warning ? SystemIcons.Warning : SystemIcons.Information).ToBitmap();
            }
        }

        /// <summary>
        /// The explanation shown under the summary.
        /// </summary>
        public string HeaderText
        {
            get { return labelHeader.Text; }
            set { labelHeader.Text = value; }
        }

        /// <summary>
        /// The summary, shown in bold at the top.
        /// </summary>
        public string HeaderSummaryText
        {
            get { return labelHeaderSummary.Text; }
            set { labelHeaderSummary.Text = value; }
        }

        /// <summary>
        /// The caption of the button that deletes the records (DialogResult.Yes).
        /// </summary>
        public string DeleteAllButtonText
        {
            get { return buttonDeleteAll.Values.Text; }
            set { buttonDeleteAll.Values.Text = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Shows or hides the button that sets the records inactive (DialogResult.No).
        /// </summary>
        public void DisplaySetInactiveButton(bool visible)
        {
            setInactiveVisible = visible;
            // Hiding the button also removes it from the layout in OnLoad, so the dialog shrinks
            // instead of leaving a gap.
            buttonSetInactive.Visible = visible;
        }
        #endregion

        #region Layout
        private void initializeComponent()
        {
            this.pictureBoxIcon = new PictureBox();
            this.labelHeaderSummary = new Label();
            this.labelHeader = new Label();
            this.buttonDeleteAll = new KryptonButton();
            this.buttonSetInactive = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Location = new Point(margin, margin);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new Size(iconSize, iconSize);
            this.pictureBoxIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxIcon.TabStop = false;
            // 
            // labelHeaderSummary
            // 
            this.labelHeaderSummary.AutoSize = false;
            // The summary uses the form's font family, bold and 1.5 points larger than the form's
            // font.
            this.labelHeaderSummary.Font = new Font(this.Font.FontFamily, this.Font.Size + 1.5F, FontStyle.Bold);
            this.labelHeaderSummary.Name = "labelHeaderSummary";
            this.labelHeaderSummary.Text = "Delete related records?";
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = false;
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Text = "Other records depend on the selected records.";
            // 
            // buttonDeleteAll
            // 
            this.buttonDeleteAll.DialogResult = DialogResult.Yes;
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.TabIndex = 0;
            this.buttonDeleteAll.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonDeleteAll.Values.Text = "Yes, delete the records and all related records.";
            // 
            // buttonSetInactive
            // 
            this.buttonSetInactive.DialogResult = DialogResult.No;
            this.buttonSetInactive.Name = "buttonSetInactive";
            this.buttonSetInactive.TabIndex = 1;
            this.buttonSetInactive.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonSetInactive.Values.Text = "No, set the records inactive instead.";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonCancel.Values.Text = "Cancel, keep the records.";
            // 
            // ConfirmRecordDelete
            // 
            this.CancelButton = this.buttonCancel;
            // This height is only a starting value; OnLoad replaces it once the texts are
            // measured.
            this.ClientSize = new Size(dialogWidth, 220);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.labelHeaderSummary);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.buttonDeleteAll);
            this.Controls.Add(this.buttonSetInactive);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmRecordDelete";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Confirm Delete";
            // No layout pass is run here, since all positions and sizes are set in OnLoad.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places the texts and the buttons once their final texts are known, and sizes the dialog
        /// to fit them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            int textLeft = margin + iconSize + margin;
            int textWidth = dialogWidth - textLeft - margin;

            int top = margin;
            labelHeaderSummary.Location = new Point(textLeft, top);
            labelHeaderSummary.Size = new Size(textWidth, measureHeight(labelHeaderSummary, textWidth));
            // The explanation starts 8 pixels below the summary.
            top = labelHeaderSummary.Bottom + 8;

            labelHeader.Location = new Point(textLeft, top);
            labelHeader.Size = new Size(textWidth, measureHeight(labelHeader, textWidth));
            // The buttons start below whichever is lower, the explanation or the icon. With one
            // short line of text, the icon's bottom at 12 + 32 = 44 still decides, so the buttons
            // never overlap it.
            top = Math.Max(labelHeader.Bottom, pictureBoxIcon.Bottom) + margin;

            foreach (KryptonButton button in new KryptonButton[] { buttonDeleteAll, buttonSetInactive, buttonCancel })
            {
                // Visible reads false until the dialog is shown, so the flag is checked instead.
                if (button == buttonSetInactive && !setInactiveVisible)
                {
                    continue;
                }
                button.Location = new Point(textLeft, top);
                button.Size = new Size(textWidth, buttonHeight);
                // Each button is 30 pixels high and followed by a 6-pixel gap. Starting at top =
                // 100, the bottoms are 130, 166 and 202, and top ends at 208.
                top = button.Bottom + 6;
            }

            // The gap added after the last button is taken off again and a margin is added. In the
            // example that gives 208 - 6 + 12 = 214. Without the set-inactive button, top ends at
            // 172 and the height is 178.
            this.ClientSize = new Size(dialogWidth, top - 6 + margin);
            // Calling the base last raises the Load event after layout, so Load handlers see the
            // final positions and size.
            base.OnLoad(e);
        }

        private static int measureHeight(Label label, int width)
        {
            // The width is fixed and the height is unbounded, so the result grows with the number
            // of wrapped lines. The label then gets that height plus 4 pixels.
            Size size = TextRenderer.MeasureText(label.Text, label.Font, new Size(width, int.MaxValue),
                TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            return size.Height + 4;
        }
        #endregion
    }
}
