#region Using Directives

using ComponentFactory.Krypton.Toolkit;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using System;
using System.Windows.Forms;

#endregion

namespace TelreRo.TrainingManager.Forms {
    /// <summary>
    /// Completed Date form class.
    /// </summary>
    public partial class CompletionDateForm : ThreePanelFormBase {
        /// <summary>
        /// Training Status BLL datasource field.
        /// </summary>
        private PickListValues statusDataSource;

        /// <summary>
        /// CompletionDateForm constructor.
        /// </summary>
        public CompletionDateForm() {
            this.InitializeComponent();

            // This must run after InitializeComponent, because the setter binds comboBoxStatus.
            this.StatusDataSource = PickListValues.GetTrainingStatusList();
        }

        /// <summary>
        /// Binds the PickList values for Training Status to appropriate controls.
        /// </summary>
        private void bindStatusValues() {
            // Set the member names before DataSource so the list binds with the right display and
            // value columns.
            this.comboBoxStatus.DisplayMember = "DisplayText";
            this.comboBoxStatus.ValueMember = "PickListValueID";
            this.comboBoxStatus.DataSource = this.statusDataSource.DefaultView;
        }

        /// <summary>
        /// Shows or hides the 'completion date' and score fields based on the selected status.
        /// </summary>
        private void hideOrShowFieldsBasedOnStatus() {
            // Score is shown only for the Complete and Failed statuses.
            this.textBoxScore.Visible = this.comboBoxStatus.SelectedValue == (int)TrainingStatus.Complete ||
                                        this.comboBoxStatus.SelectedValue == (int)TrainingStatus.Failed;

            // Clear a hidden score so the Score property never returns text the user can no longer
            // see.
            if (!this.textBoxScore.Visible) {
                this.textBoxScore.Text = string.Empty;
            }
            this.labelScore.Visible = this.textBoxScore.Visible;

            // Date is shown only for the Complete and Exempt statuses. Unlike Score, a hidden date
            // keeps its value.
            this.dateTimePickerCompletionDate.Visible = this.comboBoxStatus.SelectedValue == (int)TrainingStatus.Complete ||
                                                        this.comboBoxStatus.SelectedValue == PickListValues.TrainingStatusExempt;
            this.label1.Visible = this.dateTimePickerCompletionDate.Visible;
        }

        /// <summary>
        /// StatusDataSource property
        /// </summary>
        public PickListValues StatusDataSource {
            get {
                return this.statusDataSource;
            }
            set {
                this.statusDataSource = value;
                this.bindStatusValues();
                this.comboBoxStatus.LoadColors();
            }
        }

        /// <summary>
        /// CompletionDate property.
        /// </summary>
        public DateTime CompletionDate {
            get {
                // Only the date part is returned, so the time is always midnight.
                return this.dateTimePickerCompletionDate.Value.Date;
            }
            set {
                this.dateTimePickerCompletionDate.Value = value.Date;
            }
        }

        /// <summary>
        /// Score property.
        /// </summary>
        public string Score {
            get {
                if (this.textBoxScore.Text.Length == 0) {
                    return string.Empty;
                }
                return this.textBoxScore.Text;
            }
            set {
                this.textBoxScore.Text = value.ToString();
            }
        }

        /// <summary>
        /// Status property.
        /// </summary>
        public int Status {
            get {
                // KZStatusComboBox gives -1 when nothing is selected.
                return this.comboBoxStatus.SelectedValue;
            }
            set {
                // Assigning SelectedValue here does not raise SelectionChangeCommitted, so field
                // visibility only updates on Load or when the user commits a choice.
                this.comboBoxStatus.SelectedValue = value;
            }
        }

        /// <summary>
        /// StudentCost property.
        /// </summary>
        public decimal StudentCost {
            get {
                return this.kryptonNumericUpDownStudentCost.Value;
            }
            set {
                // NumericUpDown.Value throws when it is given a value outside Minimum..Maximum, so
                // clamp it first. For example, 1500000 is stored as the designer maximum, 999999.
                decimal max = this.kryptonNumericUpDownStudentCost.Maximum;
                decimal min = this.kryptonNumericUpDownStudentCost.Minimum;
                if (value > max) {
                    this.kryptonNumericUpDownStudentCost.Value = max;
                } else if (value < min) {
                    this.kryptonNumericUpDownStudentCost.Value = min;
                } else {
                    this.kryptonNumericUpDownStudentCost.Value = value;
                }
            }
        }

        /// <summary>
        /// Notes property.
        /// </summary>
        public string Notes {
            get {
                return this.textBoxNotes.Text;
            }
            set {
                this.textBoxNotes.Text = value;
            }
        }

        /// <summary>
        /// Event triggered each time the user commits a new selection in the status dropdown.
        /// </summary>
        private void comboBoxStatus_SelectionChangeCommitted(object sender, EventArgs e) {
            this.hideOrShowFieldsBasedOnStatus();
        }

        /// <summary>
        /// Event tiggered when the form loads.
        /// </summary>
        private void CompletionDateForm_Load(object sender, EventArgs e) {
            // Load runs after the caller has set Status through the property. Setting the value in
            // code does not raise SelectionChangeCommitted, so this call sets the first visibility
            // of the fields.
            this.hideOrShowFieldsBasedOnStatus();
        }
    }
}
