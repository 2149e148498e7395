namespace TelreRo.TrainingManager.Forms
{
    partial class ClassRosterExtraRowsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownExtraRowsThisTime = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownExtraRowsDefault = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            this.panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(338, 50);
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the exampl" +
    "e.  ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // buttonOk
            // 
            this.buttonOk.Values.Text = "Ok";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeader1.Size = new System.Drawing.Size(338, 50);
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = "Extra Row Options";
            this.kryptonHeader1.Values.Image = null;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.kryptonLabel3);
            this.panelMiddle.Controls.Add(this.kryptonLabel2);
            this.panelMiddle.Controls.Add(this.kryptonNumericUpDownExtraRowsDefault);
            this.panelMiddle.Controls.Add(this.kryptonNumericUpDownExtraRowsThisTime);
            this.panelMiddle.Controls.Add(this.kryptonLabel1);
            this.panelMiddle.Size = new System.Drawing.Size(338, 105);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            this.panelBottomLeft.Size = new System.Drawing.Size(160, 48);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(160, 2);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(12, 14);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(205, 16);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Number of extra rows on Class Roster:";
            // 
            // kryptonNumericUpDownExtraRowsThisTime
            // 
            this.kryptonNumericUpDownExtraRowsThisTime.Location = new System.Drawing.Point(16, 41);
            this.kryptonNumericUpDownExtraRowsThisTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.kryptonNumericUpDownExtraRowsThisTime.Name = "kryptonNumericUpDownExtraRowsThisTime";
            this.kryptonNumericUpDownExtraRowsThisTime.Size = new System.Drawing.Size(75, 19);
            this.kryptonNumericUpDownExtraRowsThisTime.TabIndex = 1;
            // 
            // kryptonNumericUpDownExtraRowsDefault
            // 
            this.kryptonNumericUpDownExtraRowsDefault.Location = new System.Drawing.Point(16, 66);
            this.kryptonNumericUpDownExtraRowsDefault.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.kryptonNumericUpDownExtraRowsDefault.Name = "kryptonNumericUpDownExtraRowsDefault";
            this.kryptonNumericUpDownExtraRowsDefault.Size = new System.Drawing.Size(75, 19);
            this.kryptonNumericUpDownExtraRowsDefault.TabIndex = 2;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(97, 44);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(83, 16);
            this.kryptonLabel2.TabIndex = 3;
            this.kryptonLabel2.Values.Text = "This time only.";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(97, 69);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(79, 16);
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Values.Text = "Default value.";
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(12, 14);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 12;
            this.kryptonButtonHelp.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
            // 
            // ClassRosterExtraRowsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 205);
            this.Name = "ClassRosterExtraRowsForm";
            this.Text = "Training Manager";
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownExtraRowsDefault;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownExtraRowsThisTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonHelp;
    }
}
