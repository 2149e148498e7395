namespace TelreRo.TrainingManager.Forms
{
	partial class EmailTemplateForm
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
			this.components = new System.ComponentModel.Container();
			this.kryptonTextBoxMessage = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonTextBoxSubject = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonTextBoxTo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonTextBoxCC = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonCheckBoxAttendees = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.kryptonCheckBoxTrainer = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.kryptonCheckBoxSupervisors = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.kryptonButtonHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonButtonSetBackToDefault = new ComponentFactory.Krypton.Toolkit.KryptonButton();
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
			this.labelTitle.Size = new System.Drawing.Size(547, 50);
			this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the example.  ";
			// 
			// buttonCancel
			// 
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Values.Text = "Cancel";
			// 
			// buttonOk
			// 
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Values.Text = "Ok";
			// 
			// kryptonHeader1
			// 
			this.kryptonHeader1.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeader1.Size = new System.Drawing.Size(547, 50);
			this.kryptonHeader1.TabIndex = 0;
			this.kryptonHeader1.Values.Description = " ";
			this.kryptonHeader1.Values.Heading = "Email Template - Training Notification";
			this.kryptonHeader1.Values.Image = TelreRo.TrainingManager.Properties.Resources.mail_new;
			// 
			// panelMiddle
			// 
			this.panelMiddle.Controls.Add(this.kryptonButtonSetBackToDefault);
			this.panelMiddle.Controls.Add(this.kryptonCheckBoxSupervisors);
			this.panelMiddle.Controls.Add(this.kryptonCheckBoxTrainer);
			this.panelMiddle.Controls.Add(this.kryptonCheckBoxAttendees);
			this.panelMiddle.Controls.Add(this.kryptonLabel6);
			this.panelMiddle.Controls.Add(this.kryptonLabel5);
			this.panelMiddle.Controls.Add(this.kryptonTextBoxCC);
			this.panelMiddle.Controls.Add(this.kryptonTextBoxTo);
			this.panelMiddle.Controls.Add(this.kryptonTextBoxSubject);
			this.panelMiddle.Controls.Add(this.kryptonLabel4);
			this.panelMiddle.Controls.Add(this.kryptonLabel3);
			this.panelMiddle.Controls.Add(this.kryptonLabel2);
			this.panelMiddle.Controls.Add(this.kryptonLabel1);
			this.panelMiddle.Controls.Add(this.kryptonTextBoxMessage);
			this.panelMiddle.Size = new System.Drawing.Size(547, 393);
			this.panelMiddle.TabIndex = 0;
			// 
			// panelBottomLeft
			// 
			this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
			this.panelBottomLeft.Size = new System.Drawing.Size(369, 48);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(369, 2);
			this.panel1.TabIndex = 0;
			// 
			// kryptonTextBoxMessage
			// 
			this.kryptonTextBoxMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonTextBoxMessage.Location = new System.Drawing.Point(12, 115);
			this.kryptonTextBoxMessage.Multiline = true;
			this.kryptonTextBoxMessage.Name = "kryptonTextBoxMessage";
			this.kryptonTextBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.kryptonTextBoxMessage.Size = new System.Drawing.Size(523, 234);
			this.kryptonTextBoxMessage.TabIndex = 6;
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.Location = new System.Drawing.Point(12, 93);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(59, 16);
			this.kryptonLabel1.TabIndex = 1;
			this.kryptonLabel1.Values.Text = "Message:";
			// 
			// kryptonLabel2
			// 
			this.kryptonLabel2.Location = new System.Drawing.Point(12, 41);
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.Size = new System.Drawing.Size(30, 16);
			this.kryptonLabel2.TabIndex = 2;
			this.kryptonLabel2.Values.Text = "CC:";
			// 
			// kryptonLabel3
			// 
			this.kryptonLabel3.Location = new System.Drawing.Point(12, 19);
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.Size = new System.Drawing.Size(27, 16);
			this.kryptonLabel3.TabIndex = 3;
			this.kryptonLabel3.Values.Text = "To:";
			// 
			// kryptonLabel4
			// 
			this.kryptonLabel4.Location = new System.Drawing.Point(13, 67);
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.Size = new System.Drawing.Size(51, 16);
			this.kryptonLabel4.TabIndex = 4;
			this.kryptonLabel4.Values.Text = "Subject:";
			// 
			// kryptonTextBoxSubject
			// 
			this.kryptonTextBoxSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonTextBoxSubject.Location = new System.Drawing.Point(70, 67);
			this.kryptonTextBoxSubject.Name = "kryptonTextBoxSubject";
			this.kryptonTextBoxSubject.Size = new System.Drawing.Size(466, 20);
			this.kryptonTextBoxSubject.TabIndex = 5;
			// 
			// kryptonTextBoxTo
			// 
			this.kryptonTextBoxTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonTextBoxTo.Location = new System.Drawing.Point(281, 15);
			this.kryptonTextBoxTo.Name = "kryptonTextBoxTo";
			this.kryptonTextBoxTo.Size = new System.Drawing.Size(256, 20);
			this.kryptonTextBoxTo.TabIndex = 2;
			this.toolTip1.SetToolTip(this.kryptonTextBoxTo, "Enter additional email addresses separated by commas");
			// 
			// kryptonTextBoxCC
			// 
			this.kryptonTextBoxCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonTextBoxCC.Location = new System.Drawing.Point(281, 41);
			this.kryptonTextBoxCC.Name = "kryptonTextBoxCC";
			this.kryptonTextBoxCC.Size = new System.Drawing.Size(256, 20);
			this.kryptonTextBoxCC.TabIndex = 4;
			this.toolTip1.SetToolTip(this.kryptonTextBoxCC, "Enter additional email addresses separated by commas");
			// 
			// kryptonLabel5
			// 
			this.kryptonLabel5.Location = new System.Drawing.Point(248, 16);
			this.kryptonLabel5.Name = "kryptonLabel5";
			this.kryptonLabel5.Size = new System.Drawing.Size(17, 16);
			this.kryptonLabel5.TabIndex = 9;
			this.kryptonLabel5.Values.Text = "+";
			// 
			// kryptonLabel6
			// 
			this.kryptonLabel6.Location = new System.Drawing.Point(248, 42);
			this.kryptonLabel6.Name = "kryptonLabel6";
			this.kryptonLabel6.Size = new System.Drawing.Size(17, 16);
			this.kryptonLabel6.TabIndex = 10;
			this.kryptonLabel6.Values.Text = "+";
			// 
			// kryptonCheckBoxAttendees
			// 
			this.kryptonCheckBoxAttendees.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.kryptonCheckBoxAttendees.Location = new System.Drawing.Point(70, 18);
			this.kryptonCheckBoxAttendees.Name = "kryptonCheckBoxAttendees";
			this.kryptonCheckBoxAttendees.Size = new System.Drawing.Size(74, 16);
			this.kryptonCheckBoxAttendees.TabIndex = 0;
			this.kryptonCheckBoxAttendees.Text = "Attendees";
			this.kryptonCheckBoxAttendees.Values.Text = "Attendees";
			// 
			// kryptonCheckBoxTrainer
			// 
			this.kryptonCheckBoxTrainer.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.kryptonCheckBoxTrainer.Location = new System.Drawing.Point(70, 40);
			this.kryptonCheckBoxTrainer.Name = "kryptonCheckBoxTrainer";
			this.kryptonCheckBoxTrainer.Size = new System.Drawing.Size(59, 16);
			this.kryptonCheckBoxTrainer.TabIndex = 3;
			this.kryptonCheckBoxTrainer.Text = "Trainer";
			this.kryptonCheckBoxTrainer.Values.Text = "Trainer";
			// 
			// kryptonCheckBoxSupervisors
			// 
			this.kryptonCheckBoxSupervisors.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.kryptonCheckBoxSupervisors.Location = new System.Drawing.Point(146, 40);
			this.kryptonCheckBoxSupervisors.Name = "kryptonCheckBoxSupervisors";
			this.kryptonCheckBoxSupervisors.Size = new System.Drawing.Size(83, 16);
			this.kryptonCheckBoxSupervisors.TabIndex = 1;
			this.kryptonCheckBoxSupervisors.Text = "Supervisors";
			this.kryptonCheckBoxSupervisors.Values.Text = "Supervisors";
			// 
			// toolTip1
			// 
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// kryptonButtonHelp
			// 
			this.kryptonButtonHelp.AutoSize = true;
			this.kryptonButtonHelp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
			this.kryptonButtonHelp.Location = new System.Drawing.Point(13, 14);
			this.kryptonButtonHelp.Name = "kryptonButtonHelp";
			this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
			this.kryptonButtonHelp.TabIndex = 12;
			this.kryptonButtonHelp.Values.Image = TelreRo.TrainingManager.Properties.Resources.help16;
			this.kryptonButtonHelp.Values.Text = "";
			// 
			// kryptonButtonSetBackToDefault
			// 
			this.kryptonButtonSetBackToDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonButtonSetBackToDefault.Location = new System.Drawing.Point(375, 359);
			this.kryptonButtonSetBackToDefault.Name = "kryptonButtonSetBackToDefault";
			this.kryptonButtonSetBackToDefault.Size = new System.Drawing.Size(162, 25);
			this.kryptonButtonSetBackToDefault.TabIndex = 13;
			this.kryptonButtonSetBackToDefault.Values.Text = "Set Default Values";
			// 
			// EmailTemplateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(547, 493);
			this.MinimumSize = new System.Drawing.Size(350, 350);
			this.Name = "EmailTemplateForm";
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

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxMessage;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSubject;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxTo;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxCC;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSupervisors;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxTrainer;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxAttendees;
		private System.Windows.Forms.ToolTip toolTip1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonHelp;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonSetBackToDefault;
	}
}
