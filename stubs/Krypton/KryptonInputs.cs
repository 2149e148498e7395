// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the check box, radio button, text box, combo box, numeric up-down and date
// picker, each a WinForms control of the same kind.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A check box; Values.Text is its Text.
    /// </summary>
    public class KryptonCheckBox : CheckBox
    {
        private readonly LabelValues values;
        private LabelStyle labelStyle;

        public KryptonCheckBox()
        {
            values = new LabelValues(this);
        }

        public LabelStyle LabelStyle
        {
            get { return labelStyle; }
            set { labelStyle = value; }
        }

        public LabelValues Values
        {
            get { return values; }
        }
    }

    /// <summary>
    /// A radio button; Values.Text is its Text.
    /// </summary>
    public class KryptonRadioButton : RadioButton
    {
        private readonly LabelValues values;

        public KryptonRadioButton()
        {
            values = new LabelValues(this);
        }

        public LabelValues Values
        {
            get { return values; }
        }
    }

    public class KryptonTextBox : TextBox
    {
    }

    /// <summary>
    /// A combo box that the designers cast to ISupportInitialize.
    /// </summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
    }

    /// <summary>
    /// A date picker whose value can also be set and read as an object: a DateTime sets Value,
    /// null or DBNull marks it as having no value until a date is set or picked.
    /// </summary>
    public class KryptonDateTimePicker : DateTimePicker
    {
        private DateTime calendarTodayDate = DateTime.Today;
        private bool noValue;

        /// <summary>
        /// Kept only; the drop-down calendar marks the real today.
        /// </summary>
        public DateTime CalendarTodayDate
        {
            get { return calendarTodayDate; }
            set { calendarTodayDate = value; }
        }

        public object ValueNullable
        {
            get
            {
                if (noValue)
                {
                    return null;
                }
                return Value;
            }
            set
            {
                if (value == null || value is DBNull)
                {
                    noValue = true;
                }
                else
                {
                    noValue = false;
                    Value = (DateTime)value;
                }
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            noValue = false;
            base.OnValueChanged(eventargs);
        }
    }
}
