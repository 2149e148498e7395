using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TelreRo.Data;
using TelreRo.TrainingManager.Data;

namespace TelreRo.TrainingManager.UserControls
{
	/// <summary>
	/// Summary description for Grid.
	/// </summary>
	public class CourseCatalogGrid : TelreRo.TrainingManager.UserControls.GridBase
	{
		/// <summary>
		/// Only a designer-created container, and nothing is added to it in InitializeComponent, so
		/// it stays null unless the designer later adds components.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public CourseCatalogGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only when called from Dispose(), not from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// Grid
			// 
			this.SuspendLayout();
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CourseCatalogGrid";
			this.ResumeLayout(false);

		}
		#endregion
    }
}
