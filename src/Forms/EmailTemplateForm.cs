/*
 * Shows an email template dialog with recipient checkboxes, extra To and CC addresses, subject and
 * message boxes.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.Common;
using TelreRo.TrainingManager.DataLayer;

namespace TelreRo.TrainingManager.Forms
{
	public partial class EmailTemplateForm : TelreRo.Common.Forms.ThreePanelFormBase
	{
		public EmailTemplateForm()
		{
			// Builds and places every control on the inherited panels; this is all the constructor
			// does.
			InitializeComponent();
		}
	}
}
