/*
 * Options dialog logic: it loads the email template and refreshes the audit trail status when
 * their tabs are entered rather than at construction, lets callers pick a tab by name, and saves
 * the logo and email template. SaveChanges checks modify privileges before any save, so a denied
 * user saves nothing.
 */
using System;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;
using Ini;
using TelreRo.TrainingManager.BLL;
using FirebirdSql.Data.FirebirdClient;

namespace TelreRo.TrainingManager.Forms
{
    public partial class Options : ThreePanelFormBase
    {
        public Options ()
        {
            InitializeComponent ();
            this.Text = Application.ProductName;

            // Enter handlers run each time the tab is entered, so the shown data is re-read on
            // every visit.
            this.tabPageAuditTrail.Enter += new EventHandler( tabPageAuditTrail_Enter );
            this.tabPageEmailTemplate.Enter += new EventHandler( tabPageEmailTemplate_Enter );
        }

        void tabPageEmailTemplate_Enter ( object sender, EventArgs e )
        {
            this.emailTemplate1.LoadData();
        }

        void tabPageAuditTrail_Enter ( object sender, EventArgs e )
        {
            this.auditTrailControl1.RefreshAuditTrailStatus();
        }
        
        /// <summary>
        /// TabName is matched against a tab page's Name, such as "tabPageAuditTrail", not its
        /// caption.
        /// </summary>
        public void SelectTab (string TabName)
        {
            tabControl1.SelectTab( TabName );
        }

        /// <summary>
        /// Save the changes to the company logo and email template.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                Authorization.CheckModifyPriviliges();
                // Each part is saved only when it reports a change, so unchanged controls cause no
                // writes.
                if( this.logoControl1.LogoChanged )
                {
                    this.logoControl1.SaveChanges();
                }
                if( this.emailTemplate1.IsDirty )
                {
                    this.emailTemplate1.Save();
                }
            }
            catch( TrainingRecordAccessDeniedException ) //Trainee logged in, cannot save anything.
            {
                Authorization.DisplayAccessDeniedMessage();
                // Sets the form's result to Cancel, so the caller sees that nothing was saved.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void kryptonButtonHelp_Click( object sender, EventArgs e )
        {
            Program.OpenHelp("Options.htm");
        }

    }
}
