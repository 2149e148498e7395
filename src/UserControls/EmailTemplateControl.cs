/*
 * Edits the stored "Training Notification" email template through To, CC, Subject and Message
 * fields plus four recipient checkboxes. SendTo and CCTo turn each checkbox into a marker string
 * from BLL.EmailTemplates, placed before the typed addresses, and split a stored value back into
 * checkboxes and free text. LoadData queries the template row by name and fills the four
 * properties, and Save queries the same row and writes them back. Every text or checkbox change
 * sets the shared dirty flag, which only LoadData clears.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BLL = TelreRo.TrainingManager.BLL;
using DAL = TelreRo.TrainingManager.DAL;

using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    public partial class EmailTemplateControl : UserControl
    {
        /// <summary>
        /// Set by each change handler and cleared only at the end of LoadData; Save leaves it as it
        /// is.
        /// </summary>
        private bool isDirty = false;

        public EmailTemplateControl()
        {
            InitializeComponent();

            // These handlers are attached after InitializeComponent, so the designer's initial
            // values do not raise the dirty flag.
            this.kryptonTextBoxMessage.TextChanged += new EventHandler(kryptonTextBoxMessage_TextChanged);
            this.kryptonTextBoxSubject.TextChanged += new EventHandler(kryptonTextBoxSubject_TextChanged);
            this.kryptonTextBoxTo.TextChanged += new EventHandler(kryptonTextBoxTo_TextChanged);
            this.kryptonTextBoxCC.TextChanged += new EventHandler(kryptonTextBoxCC_TextChanged);

            kryptonCheckBoxAttendees.CheckedChanged += new EventHandler(kryptonCheckBoxAttendees_CheckedChanged);
            kryptonCheckBoxSupervisors.CheckedChanged += new EventHandler(kryptonCheckBoxSupervisors_CheckedChanged);
            kryptonCheckBoxTrainer.CheckedChanged += new EventHandler(kryptonCheckBoxTrainer_CheckedChanged);
            kryptonCheckBoxCurrentUser.CheckedChanged += new EventHandler(kryptonCheckBoxCurrentUser_CheckedChanged);
        }

        public bool IsDirty
        {
            get { return isDirty; }
            set { isDirty = value; }
        }

        public string SendTo
        {
            get
            {
                string result = string.Empty;
                if (kryptonCheckBoxAttendees.Checked)
                {
                    result = BLL.EmailTemplates.AttendeesEmail;
                }

                return result + this.kryptonTextBoxTo.Text;
            }
            set
            {
                // Expects a non-null value, since Contains is called on it. Every occurrence of
                // the marker is then removed, so only the remaining text reaches the To box.
                kryptonCheckBoxAttendees.Checked = value.Contains(BLL.EmailTemplates.AttendeesEmail);

                value = value.Replace(BLL.EmailTemplates.AttendeesEmail, string.Empty);

                this.kryptonTextBoxTo.Text = value;
            }
        }

        /// <summary>
        /// Markers are added in a fixed order (supervisors, trainer, current user), then the typed
        /// CC text, all with no separators.
        /// </summary>
        public string CCTo
        {
            get
            {
                string result = string.Empty;
                if (kryptonCheckBoxSupervisors.Checked)
                {
                    result = BLL.EmailTemplates.SupervisorsEmail;
                }
                if (kryptonCheckBoxTrainer.Checked)
                {
                    result += BLL.EmailTemplates.TrainerEmail;
                }
                if (kryptonCheckBoxCurrentUser.Checked)
                {
                    result += BLL.EmailTemplates.CurrentUserEmail;
                }

                return result + this.kryptonTextBoxCC.Text;
            }
            set
            {
                // Each checkbox follows whether its marker appears anywhere in the value, not just
                // at the start.
                kryptonCheckBoxSupervisors.Checked = value.Contains(BLL.EmailTemplates.SupervisorsEmail);
                kryptonCheckBoxTrainer.Checked = value.Contains(BLL.EmailTemplates.TrainerEmail);
                kryptonCheckBoxCurrentUser.Checked = value.Contains(BLL.EmailTemplates.CurrentUserEmail);

                value = value.Replace(BLL.EmailTemplates.SupervisorsEmail, string.Empty);
                value = value.Replace(BLL.EmailTemplates.TrainerEmail, string.Empty);
                value = value.Replace(BLL.EmailTemplates.CurrentUserEmail, string.Empty);

                this.kryptonTextBoxCC.Text = value;
            }
        }

        public string Subject
        {
            get { return this.kryptonTextBoxSubject.Text; }
            set { this.kryptonTextBoxSubject.Text = value; }
        }

        public string Message
        {
            get { return this.kryptonTextBoxMessage.Text; }
            set { this.kryptonTextBoxMessage.Text = value; }
        }

        public void LoadData()
        {
            BLL.EmailTemplates emailTemplates = new BLL.EmailTemplates();
            // Selects the template by an exact match on its name; Save uses the same query.
            emailTemplates.Where.TemplateName.Value = "Training Notification";
            emailTemplates.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            emailTemplates.Query.Load();

            // If no row matches, the fields keep whatever they held before.
            if (emailTemplates.RowCount > 0)
            {
                this.SendTo = emailTemplates.SendTo;
                this.CCTo = emailTemplates.EmailCC;
                this.Subject = emailTemplates.Subject;
                this.Message = emailTemplates.Message;
            }

            // Setting the properties above fires the TextChanged and CheckedChanged handlers, so
            // the flag is cleared only after loading.
            this.IsDirty = false;
        }

        /// <summary>
        /// Only updates an existing row; when the query finds none, nothing is written and no error
        /// is raised.
        /// </summary>
        public void Save()
        {
            BLL.EmailTemplates emailTemplates = new BLL.EmailTemplates();
            emailTemplates.Where.TemplateName.Value = "Training Notification";
            emailTemplates.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            emailTemplates.Query.Load();
            if (emailTemplates.RowCount > 0)
            {
                emailTemplates.SendTo = this.SendTo;
                emailTemplates.EmailCC = this.CCTo;
                emailTemplates.Subject = this.Subject;
                emailTemplates.Message = this.Message;

                emailTemplates.Save();
            }
        }

        /// <summary>
        /// Each edit handler below only marks the control as changed.
        /// </summary>
        private void kryptonCheckBoxTrainer_CheckedChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        private void kryptonCheckBoxSupervisors_CheckedChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        private void kryptonCheckBoxAttendees_CheckedChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        private void kryptonCheckBoxCurrentUser_CheckedChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        private void kryptonTextBoxCC_TextChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        private void kryptonTextBoxTo_TextChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        private void kryptonTextBoxSubject_TextChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        private void kryptonTextBoxMessage_TextChanged(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        /// <summary>
        /// Resets only after a Yes answer. The new values go through the same property setters, so
        /// they raise the dirty flag, and nothing reaches storage until Save is called.
        /// </summary>
        private void kryptonButtonSetBackToDefault_Click(object sender, EventArgs e)
        {
            string caption = "Training Manager";

            if (MessageBoxYesNoQuestion.Show("Set email template to default?", caption) == DialogResult.Yes)
            {
                this.SendTo = BLL.EmailTemplates.AttendeesEmail;
                this.CCTo = BLL.EmailTemplates.TrainerEmail;
                this.Subject = "Class Session Reminder";
                // The [[...]] tokens are kept literally in the message text.
                this.Message = "This is a reminder that you are currently enrolled in the following class session:" + Environment.NewLine + Environment.NewLine;
                this.Message += "Course Title: [[CourseTitle]]" + Environment.NewLine + Environment.NewLine;
                this.Message += "Start Date/Time: [[StartDateTime]]" + Environment.NewLine;
                this.Message += "End Date/Time: [[EndDateTime]]" + Environment.NewLine;
                this.Message += "Location: [[Location]]" + Environment.NewLine;
                this.Message += "Trainer: [[Trainer]]" + Environment.NewLine;
            }
        }
    }
}
