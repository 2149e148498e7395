using TelreRo.TrainingManager.BLL;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>
    /// Provides a user control for the audit trail functionality.
    /// </summary>
    public partial class AuditTrailControl : UserControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AuditTrailControl class.
        /// </summary>
        public AuditTrailControl()
        {
            InitializeComponent();

            // Non-administrators can still see the status and counts, but the buttons that change
            // the setting or delete entries are disabled for them.
            if (!BLL.Personnel.CurrentUser.IsSystemAdministrator)
            {
                this.kryptonButtonDeleteEntries.Enabled = false;
                this.kryptonButtonToggleAuditTrailOnOff.Enabled = false;
            }
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// Refreshes the training record audit trail status setting.
        /// </summary>
        public void RefreshAuditTrailStatus()
        {
            // Only the exact string "ON" counts as on. Any other value, including null, shows the
            // OFF state.
            if (BLL.AuditTrailLog.CurrentStatus == "ON")
            {
                // The click handler reads this button text to decide which way to switch. The text
                // must keep containing "OFF" or "ON", and never both.
                kryptonButtonToggleAuditTrailOnOff.Text = "Turn OFF";
                this.labelLogStatus.Text = "ON";
                this.labelLogStatus.BackColor = Color.Green;
            }
            else
            {
                kryptonButtonToggleAuditTrailOnOff.Text = "Turn ON";
                this.labelLogStatus.Text = "OFF";
                this.labelLogStatus.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Refreshes the record count information.
        /// </summary>
        private void refreshRecordCount()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                this.kryptonWrapLabelTotal.Text = "Total: " + BLL.AuditTrailLog.GetTotalRecordCount().ToString();
                // The range covers the whole 'To' day. For example, From 3 Mar and To 10 Mar query
                // 3 Mar 00:00:00 through 10 Mar 23:59:59.
                this.kryptonWrapLabelBetween.Text = "Between dates: " + BLL.AuditTrailLog.GetRecordCount(this.kryptonDateTimePickerFromDate.Value.Date, this.kryptonDateTimePickerToDate.Value.Date.AddDays(1).AddSeconds(-1)).ToString();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion //Methods

        #region Event Handling

        #region kryptonButtonToggleAuditTrailOnOff_Click

        /// <summary>
        /// Handles the Click event for the kryptonButtonToggleAuditTrailOnOff control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs object that contains the event data.</param>
        private void kryptonButtonToggleAuditTrailOnOff_Click(object sender, EventArgs e)
        {
            try
            {
                string lCaption = "Turn audit trail ";
                string lMessage = "Are you sure you want to turn the audit trail ";
                // "Turn OFF" does not contain "ON" and "Turn ON" does not contain "OFF", so
                // exactly one of these branches applies.
                if (kryptonButtonToggleAuditTrailOnOff.Text.Contains("OFF"))
                {
                    lMessage = lMessage + "OFF?" + Environment.NewLine + Environment.NewLine + "The change will take place immediately.";
                    lCaption = lCaption + "OFF?";

                }
                if (kryptonButtonToggleAuditTrailOnOff.Text.Contains("ON"))
                {
                    lMessage = lMessage + "ON?" + Environment.NewLine + Environment.NewLine + "The change will take place immediately.";
                    lCaption = lCaption + "ON?";

                }

                // Any answer other than Yes leaves the setting unchanged.
                if (Common.Forms.MessageBoxYesNoQuestion.Show(lMessage, lCaption) != DialogResult.Yes)
                {
                    return;
                }

                // The button text is still the text from before the click here. Both checks must
                // run before RefreshAuditTrailStatus, or the second check would see the new text
                // and switch the setting straight back.
                if (kryptonButtonToggleAuditTrailOnOff.Text.Contains("OFF"))
                {
                    BLL.AuditTrailLog.TurnOff();
                }

                if (kryptonButtonToggleAuditTrailOnOff.Text.Contains("ON"))
                {
                    BLL.AuditTrailLog.TurnON();
                }

                // Re-reads the stored status rather than assuming the switch succeeded, so the
                // label and button follow what the data layer reports.
                RefreshAuditTrailStatus();

            }
            catch (BLL.TrainingRecordAccessDeniedException)
            {
                // The data layer can also refuse the change, so this handler reports access denied
                // the same way as the local check.
                Authorization.DisplayAccessDeniedSystemAdministratorMessage();
            }
        }

        #endregion //kryptonButtonToggleAuditTrailOnOff_Click

        #region kryptonButtonDeleteEntries_Click

        /// <summary>
        /// Handles the Click event for the kryptonButtonDeleteEntries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs object that contains the event data.</param>
        private void kryptonButtonDeleteEntries_Click(object sender, EventArgs e)
        {
            try
            {
                // This repeats the constructor's check, so a non-administrator is refused even if
                // the button becomes enabled again.
                if (!BLL.Personnel.CurrentUser.IsSystemAdministrator) { throw new BLL.TrainingRecordAccessDeniedException(); }

                // The comparison uses date parts only, as the delete below does.
                if (kryptonDateTimePickerFromDate.Value.Date > kryptonDateTimePickerToDate.Value.Date)
                {
                    string lCaption = "Wrong date settings";
                    Common.Forms.MessageBoxInformation.Show("Please select a 'From' date that comes before the 'To' date.", lCaption);
                    return;
                }

                string lCaption2 = "Delete Audit Trail records?";
                // The dates shown in this prompt are built the same way as the range passed to
                // DeleteRecords. Change both together so the user confirms exactly what is
                // deleted.
                string lMessage2 = "This action will delete the audit trail records that have been created"
                    + Environment.NewLine + "from: " + this.kryptonDateTimePickerFromDate.Value.Date.ToString() + " to: "
                    + this.kryptonDateTimePickerToDate.Value.Date.AddDays(1).AddSeconds(-1) + "." + Environment.NewLine 
                    + "This action is NOT reversible." + Environment.NewLine + Environment.NewLine + "Are you sure you want to delete the audit trail records?" + Environment.NewLine + Environment.NewLine 
                    + "This action will take place immediately.";

                if (Common.Forms.MessageBoxYesNoQuestion.Show(lMessage2, lCaption2) != DialogResult.Yes)
                {
                    return;
                }

                // The finally block restores the cursor even if DeleteRecords or the count refresh
                // throws.
                Cursor.Current = Cursors.WaitCursor;
                // The range is the whole days from the start of the 'From' date to 23:59:59 on the
                // 'To' date, matching the "Between dates" count.
                BLL.AuditTrailLog.DeleteRecords(this.kryptonDateTimePickerFromDate.Value.Date, this.kryptonDateTimePickerToDate.Value.Date.AddDays(1).AddSeconds(-1));
                // Recounts so both totals reflect the deletion.
                refreshRecordCount();

            }
            catch (BLL.TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedSystemAdministratorMessage();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion //kryptonButtonDeleteEntries_Click

        #region kryptonDateTimePickerFromDate_ValueChanged

        /// <summary>
        /// Handles the ValueChanged event for the kryptonDateTimePickerFromDate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs object that contains the event data.</param>
        private void kryptonDateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
            // The warning only shows the ordering problem. The count still refreshes, and the
            // delete handler blocks a reversed range separately.
            kryptonWrapLabelDateStatus.Visible = kryptonDateTimePickerFromDate.Value > kryptonDateTimePickerToDate.Value;
            // Every date change queries the data layer for both counts.
            refreshRecordCount();
        }

        #endregion //kryptonDateTimePickerFromDate_ValueChanged

        #region kryptonDateTimePickerToDate_ValueChanged

        /// <summary>
        /// Handles the ValueChanged event for the kryptonDateTimePickerToDate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs object that contains the event data.</param>
        private void kryptonDateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {
            kryptonWrapLabelDateStatus.Visible = kryptonDateTimePickerFromDate.Value > kryptonDateTimePickerToDate.Value;
            refreshRecordCount();
        }

        #endregion //kryptonDateTimePickerToDate_ValueChanged

        #region kryptonButtonRefresh_Click

        /// <summary>
        /// Handles the Click event for the kryptonButtonRefresh control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs object that contains the event data.</param>
        private void kryptonButtonRefresh_Click(object sender, EventArgs e)
        {
            refreshRecordCount();
        }

        #endregion

        #endregion //Event Handling
    }
}
