using System;
using TelreRo.Common.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.TrainingManager.Forms
{
	public partial class ClassRosterBlankForm
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.kryptonCheckBoxBlankHeader = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxBlankStudentList = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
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
            this.labelTitle.Size = new System.Drawing.Size(276, 50);
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the examp" +
                "le.  ";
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
            this.kryptonHeader1.Size = new System.Drawing.Size(276, 50);
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = "Blank Roster Options";
            this.kryptonHeader1.Values.Image = null;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.kryptonLabel1);
            this.panelMiddle.Controls.Add(this.kryptonCheckBoxBlankStudentList);
            this.panelMiddle.Controls.Add(this.kryptonCheckBoxBlankHeader);
            this.panelMiddle.Size = new System.Drawing.Size(276, 106);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            this.panelBottomLeft.Size = new System.Drawing.Size(98, 48);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(98, 2);
            // 
            // kryptonCheckBoxBlankHeader
            // 
            this.kryptonCheckBoxBlankHeader.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxBlankHeader.Location = new System.Drawing.Point(18, 41);
            this.kryptonCheckBoxBlankHeader.Name = "kryptonCheckBoxBlankHeader";
            this.kryptonCheckBoxBlankHeader.Size = new System.Drawing.Size(92, 16);
            this.kryptonCheckBoxBlankHeader.TabIndex = 0;
            this.kryptonCheckBoxBlankHeader.Text = "Blank Header";
            this.kryptonCheckBoxBlankHeader.Values.Text = "Blank Header";
            // 
            // kryptonCheckBoxBlankStudentList
            // 
            this.kryptonCheckBoxBlankStudentList.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxBlankStudentList.Location = new System.Drawing.Point(18, 63);
            this.kryptonCheckBoxBlankStudentList.Name = "kryptonCheckBoxBlankStudentList";
            this.kryptonCheckBoxBlankStudentList.Size = new System.Drawing.Size(114, 16);
            this.kryptonCheckBoxBlankStudentList.TabIndex = 1;
            this.kryptonCheckBoxBlankStudentList.Text = "Blank Student List";
            this.kryptonCheckBoxBlankStudentList.Values.Text = "Blank Student List";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(12, 15);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(117, 16);
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Values.Text = "Select options below:";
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
            // ClassRosterBlankForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 206);
            this.Name = "ClassRosterBlankForm";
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

        private KryptonCheckBox kryptonCheckBoxBlankStudentList;
        private KryptonCheckBox kryptonCheckBoxBlankHeader;
        private KryptonLabel kryptonLabel1;
        private KryptonButton kryptonButtonHelp;
    }
}
