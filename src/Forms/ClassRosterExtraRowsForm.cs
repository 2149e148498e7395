/*
 * Shows a dialog holding two extra-row counts for the class roster, both starting from the stored
 * application setting. Callers read the two properties after the dialog closes; this class itself
 * writes nothing back to the settings.
 */
using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public partial class ClassRosterExtraRowsForm : TelreRo.Common.Forms.ThreePanelFormBase
    {
        #region Constructors
        public ClassRosterExtraRowsForm()
        {
            InitializeComponent();
            // The default is loaded first so the one-time count can copy it, making both spinners
            // start out equal.
            kryptonNumericUpDownExtraRowsDefault.Value = Common.AppSettings.Default.ClassRosterExtraRows;
            kryptonNumericUpDownExtraRowsThisTime.Value = kryptonNumericUpDownExtraRowsDefault.Value;
        }
        #endregion

        #region Public Properties
        public int ExtraRowsThisTime
        {
            get
            {
                // Turns the spinner's decimal value into an int for callers.
                return Convert.ToInt32(kryptonNumericUpDownExtraRowsThisTime.Value);
            }
        }
        public int ExtraRowsDefault
        {
            get
            {
                return Convert.ToInt32(kryptonNumericUpDownExtraRowsDefault.Value);
            }
        }
        #endregion

        #region Event Handlers
        private void kryptonButtonHelp_Click(object sender, EventArgs e)
        {
            Program.OpenHelp("ClassRosterOptions.htm");
        }
        #endregion

    }
}
