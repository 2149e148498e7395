using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Base of the dialogs with a content panel over a button strip. panelMiddle fills the form;
    /// panelBottom, at the bottom, holds OK and Cancel on its right and leaves its left part for a
    /// form's own buttons, such as Help.
    /// </summary>
    public class TwoPanelFormBase : KryptonForm
    {
        #region Controls
        protected KryptonPanel panelMiddle;
        protected KryptonPanel panelBottom;
        protected KryptonButton buttonOk;
        protected KryptonButton buttonCancel;
        private KryptonPanel panelButtons;
        #endregion

        #region Constructors
        public TwoPanelFormBase()
        {
            initializeBaseComponent();
        }
        #endregion

        #region Layout
        private void initializeBaseComponent()
        {
            this.panelMiddle = new KryptonPanel();
            this.panelBottom = new KryptonPanel();
            this.panelButtons = new KryptonPanel();
            this.buttonOk = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.panelBottom.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.Dock = DockStyle.Fill;
            this.panelMiddle.Location = new Point(0, 0);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new Size(300, 150);
            this.panelMiddle.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.panelButtons);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 150);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(300, 50);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.Paint += new PaintEventHandler(this.panelBottom_Paint);
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = Color.Transparent;
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = DockStyle.Right;
            this.panelButtons.Location = new Point(122, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(178, 50);
            this.panelButtons.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(9, 14);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(78, 25);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(97, 14);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(78, 25);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // TwoPanelFormBase
            // 
            // Added first, so docking lays it out last and it fills what the strip leaves. The
            // derived designers bring panelMiddle to the front again after adding their own
            // controls.
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelBottom);
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(300, 200);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TwoPanelFormBase";
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Draws the separator line along the top of the button strip.
        /// </summary>
        private void panelBottom_Paint(object sender, PaintEventArgs e)
        {
            int width = this.panelBottom.Width;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, width, 0);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, width, 1);
        }
        #endregion
    }
}
