/*
 * Builds, in code, the controls and docking of a fixed-size OK/Cancel dialog that derived forms
 * extend. The constructor runs the layout routine once. That routine creates every control and
 * sets its docking, size and tab order while layout is suspended. It then adds the panels to the
 * form in an order that decides how docking stacks them. Enter and Escape are tied to the two
 * buttons through AcceptButton and CancelButton, and each button carries a DialogResult. A paint
 * handler on the bottom strip draws its separator whenever the strip repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Base of the dialogs with a header, a content panel and a button strip. The header
    /// (kryptonHeader1) is at the top, panelMiddle fills the middle, and the strip at the bottom
    /// holds panelBottomLeft (for a form's Help button) and, on the right, panel1 with OK and
    /// Cancel. Derived forms add their controls to panelMiddle and panelBottomLeft.
    /// </summary>
    public class ThreePanelFormBase : KryptonForm
    {
        #region Controls
        protected KryptonHeader kryptonHeader1;
        protected KryptonLabel labelTitle;
        protected KryptonPanel panelMiddle;
        protected KryptonPanel panelBottomLeft;
        protected KryptonPanel panel1;
        protected KryptonButton buttonOk;
        protected KryptonButton buttonCancel;
        /// <summary>
        /// Private, unlike the other panels, so derived forms reach the strip only through
        /// panelBottomLeft and panel1.
        /// </summary>
        private KryptonPanel panelBottomStrip;
        #endregion

        #region Constructors
        public ThreePanelFormBase()
        {
            // A base constructor runs before the derived constructor body, so every control here
            // already exists when a derived form's own setup adds controls to panelMiddle or
            // panelBottomLeft.
            initializeBaseComponent();
        }
        #endregion

        #region Layout
        private void initializeBaseComponent()
        {
            this.kryptonHeader1 = new KryptonHeader();
            this.labelTitle = new KryptonLabel();
            this.panelMiddle = new KryptonPanel();
            this.panelBottomStrip = new KryptonPanel();
            this.panelBottomLeft = new KryptonPanel();
            this.panel1 = new KryptonPanel();
            this.buttonOk = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            // Layout stays suspended while the properties change, so docking is worked out
            // together when ResumeLayout is called at the end, inner panels first.
            this.panelBottomStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Location = new Point(0, 0);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new Size(300, 50);
            this.kryptonHeader1.TabIndex = 0;
            // The header is left out of the tab order, so Tab skips it.
            this.kryptonHeader1.TabStop = false;
            // 
            // labelTitle
            // 
            // The header shows the title; the label only keeps the text the derived designers
            // give it.
            this.labelTitle.AutoSize = false;
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(300, 50);
            this.labelTitle.Visible = false;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Dock = DockStyle.Fill;
            this.panelMiddle.Location = new Point(0, 50);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new Size(300, 100);
            this.panelMiddle.TabIndex = 1;
            // 
            // panelBottomStrip
            // 
            this.panelBottomStrip.Controls.Add(this.panelBottomLeft);
            this.panelBottomStrip.Controls.Add(this.panel1);
            this.panelBottomStrip.Dock = DockStyle.Bottom;
            this.panelBottomStrip.Location = new Point(0, 150);
            this.panelBottomStrip.Name = "panelBottomStrip";
            // The top padding of 2 keeps both child panels below the separator lines painted at y
            // 0 and 1, which is why their height is 48 and their top is 2.
            this.panelBottomStrip.Padding = new Padding(0, 2, 0, 0);
            this.panelBottomStrip.Size = new Size(300, 50);
            this.panelBottomStrip.TabIndex = 2;
            this.panelBottomStrip.Paint += new PaintEventHandler(this.panelBottomStrip_Paint);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Dock = DockStyle.Fill;
            this.panelBottomLeft.Location = new Point(0, 2);
            this.panelBottomLeft.Name = "panelBottomLeft";
            this.panelBottomLeft.Size = new Size(122, 48);
            this.panelBottomLeft.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new Point(122, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(178, 48);
            this.panel1.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            // OK spans x 9 to 87 and Cancel spans 97 to 175, leaving a 10 pixel gap and fitting
            // inside panel1's width of 178.
            this.buttonOk.Location = new Point(9, 12);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(78, 25);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(97, 12);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(78, 25);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // ThreePanelFormBase
            // 
            // Added first, so docking lays it out last and it fills what the header and the
            // strip leave.
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelBottomStrip);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.kryptonHeader1);
            // Enter presses OK and Escape presses Cancel, so both keys end the dialog with the
            // buttons' DialogResult values.
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            // 300 by 200 matches the stacked heights: header 50 plus panelMiddle 100 plus strip
            // 50.
            this.ClientSize = new Size(300, 200);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThreePanelFormBase";
            this.StartPosition = FormStartPosition.CenterParent;
            this.panel1.ResumeLayout(false);
            this.panelBottomStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Draws the separator line along the top of the button strip.
        /// </summary>
        private void panelBottomStrip_Paint(object sender, PaintEventArgs e)
        {
            // The width is read on each paint, so the lines span the strip at whatever width it
            // has. The dark line above the light one gives an etched edge.
            int width = this.panelBottomStrip.Width;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, width, 0);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, width, 1);
        }
        #endregion
    }
}
