namespace TelreRo.TrainingManager.UserControls.Personnel
{
    partial class PersonnelSystemRoles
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.kryptonDataGridViewSystemRoles = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.IsMember = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SystemRole = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewSystemRoles)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.kryptonDataGridViewSystemRoles);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "System Roles";
            // 
            // kryptonDataGridViewSystemRoles
            // 
            this.kryptonDataGridViewSystemRoles.AllowUserToAddRows = false;
            this.kryptonDataGridViewSystemRoles.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewSystemRoles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewSystemRoles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kryptonDataGridViewSystemRoles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsMember,
            this.SystemRole});
            this.kryptonDataGridViewSystemRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridViewSystemRoles.Location = new System.Drawing.Point(3, 16);
            this.kryptonDataGridViewSystemRoles.Name = "kryptonDataGridViewSystemRoles";
            this.kryptonDataGridViewSystemRoles.RowHeadersVisible = false;
            this.kryptonDataGridViewSystemRoles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewSystemRoles.Size = new System.Drawing.Size(144, 131);
            this.kryptonDataGridViewSystemRoles.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.Control;
            this.kryptonDataGridViewSystemRoles.StateDisabled.Background.Color1 = System.Drawing.Color.White;
            this.kryptonDataGridViewSystemRoles.StateDisabled.Background.Color2 = System.Drawing.Color.White;
            this.kryptonDataGridViewSystemRoles.StateNormal.Background.Color1 = System.Drawing.Color.White;
            this.kryptonDataGridViewSystemRoles.StateNormal.Background.Color2 = System.Drawing.Color.White;
            this.kryptonDataGridViewSystemRoles.TabIndex = 1;
            // 
            // IsMember
            // 
            this.IsMember.FillWeight = 22.33502F;
            this.IsMember.HeaderText = "";
            this.IsMember.MinimumWidth = 24;
            this.IsMember.Name = "IsMember";
            this.IsMember.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SystemRole
            // 
            this.SystemRole.FillWeight = 177.6649F;
            this.SystemRole.HeaderText = "System Role";
            this.SystemRole.Name = "SystemRole";
            // 
            // PersonnelSystemRoles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "PersonnelSystemRoles";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewSystemRoles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewSystemRoles;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsMember;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn SystemRole;


    }
}
