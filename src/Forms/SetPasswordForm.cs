/*
 * A dialog that takes a new password twice in masked boxes and exposes the hash of the first box
 * through PasswordHash. When it closes with OK, the two boxes are compared exactly. On a mismatch
 * it shows a message and stays open, so the caller only sees OK once both entries agree.
 */
using System;
using System.Windows.Forms;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// Asks a system administrator for a person's new password, twice.
    /// </summary>
    public class SetPasswordForm : TwoPanelFormBase
    {
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPassword;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelConfirm;
        private TextBox textBoxPassword;
        private TextBox textBoxConfirmPassword;

        public SetPasswordForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The hash of the new password, to store in PASSWORDHASH.
        /// </summary>
        public string PasswordHash
        {
            // The hash is computed again from the untrimmed first box on each read. It is
            // meaningful only after OK, because that is the only point where the two boxes are
            // compared.
            get { return UserAccount.GetPasswordHash(textBoxPassword.Text); }
        }

        private void SetPasswordForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK is checked, so Cancel always closes.
            if (this.DialogResult == DialogResult.OK && textBoxConfirmPassword.Text != textBoxPassword.Text)
            {
                // The comparison is ordinal and case-sensitive, and spaces count, so "abc" and
                // "abc " do not match.
                MessageBoxInformation.Show("The 'Password' and 'Confirm Password' values do not match.  Please update the fields to match.", "Password Mismatch");
                // Clearing DialogResult together with e.Cancel keeps the dialog open, and the OK
                // does not stand while the user fixes the boxes.
                this.DialogResult = DialogResult.None;
                e.Cancel = true;
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.kryptonLabelPassword = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelConfirm = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPassword = new TextBox();
            this.textBoxConfirmPassword = new TextBox();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.kryptonLabelPassword);
            this.panelMiddle.Controls.Add(this.textBoxPassword);
            this.panelMiddle.Controls.Add(this.kryptonLabelConfirm);
            this.panelMiddle.Controls.Add(this.textBoxConfirmPassword);
            this.panelMiddle.Size = new System.Drawing.Size(290, 80);
            // 
            // kryptonLabelPassword
            // 
            this.kryptonLabelPassword.Location = new System.Drawing.Point(12, 18);
            this.kryptonLabelPassword.Name = "kryptonLabelPassword";
            this.kryptonLabelPassword.Size = new System.Drawing.Size(131, 16);
            this.kryptonLabelPassword.Values.Text = "New Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(149, 16);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(121, 20);
            this.textBoxPassword.TabIndex = 0;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // kryptonLabelConfirm
            // 
            this.kryptonLabelConfirm.Location = new System.Drawing.Point(12, 46);
            this.kryptonLabelConfirm.Name = "kryptonLabelConfirm";
            this.kryptonLabelConfirm.Size = new System.Drawing.Size(131, 16);
            this.kryptonLabelConfirm.Values.Text = "Confirm New Password:";
            // 
            // textBoxConfirmPassword
            // 
            this.textBoxConfirmPassword.Location = new System.Drawing.Point(149, 44);
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.Size = new System.Drawing.Size(121, 20);
            this.textBoxConfirmPassword.TabIndex = 1;
            this.textBoxConfirmPassword.UseSystemPasswordChar = true;
            // 
            // SetPasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 130);
            this.Name = "SetPasswordForm";
            this.Text = "Set Password";
            this.FormClosing += new FormClosingEventHandler(this.SetPasswordForm_FormClosing);
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
