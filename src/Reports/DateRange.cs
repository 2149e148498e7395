/*
 * Turns a ReportDateRange selection into concrete begin and end dates and a display label, all
 * computed from the local DateTime.Today. Each property switches on the enum member's name, so
 * nothing is cached and every read reflects the current day. Equality and hashing depend only on
 * the wrapped value, so two instances holding the same member compare equal.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace TelreRo.TrainingManager.Reports
{
    public class DateRange
    {
        /// <summary>
        /// The wrapped selection. All computed properties read it through Value, so changing it
        /// through the setter changes every later result.
        /// </summary>
        private ReportDateRange range;

        public DateRange(ReportDateRange Range)
        {
            range = Range;
        }


        public ReportDateRange Value
        {
            get
            {
                return range;
            }
            set
            {
                range = value;
            }
        }

        /// <summary>
        /// Calendar-period cases snap to the first day of a month or year. The Last* cases subtract
        /// from today and keep the day of the month where possible. For example, on 31 May,
        /// AddMonths(-3) clamps to the last day of February. Names not listed here, such as
        /// Next90Days, start today.
        /// </summary>
        public DateTime BeginDateValue
        {
            get
            {
                switch (Value.ToString())
                {
                    case "ThisMonth":
                        return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

                    case "NextMonth":
                        // Year and Month are both taken from the shifted date. In December, this
                        // yields 1 January of the following year rather than of the current one.
                        return new DateTime(DateTime.Today.AddMonths(1).Year, DateTime.Today.AddMonths(1).Month, 1);

                    case "PreviousMonth":
                        return new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1);

                    case "ThisYear":
                        return new DateTime(DateTime.Today.Year, 1, 1);

                    case "PreviousYear":
                        return new DateTime(DateTime.Today.AddYears(-1).Year, 1, 1);

                    case "Last30Days":
                        return DateTime.Today.AddDays(-30);
                    case "Last3Months":
                        return DateTime.Today.AddMonths(-3);

                    case "Last6Months":
                        return DateTime.Today.AddMonths(-6);

                    case "Last1Year":
                        return DateTime.Today.AddYears(-1);

                    case "Last10Years":
                        return DateTime.Today.AddYears(-10);

                    case "AllDates":
                        // A throwaway picker is created only to read its MinDate and is disposed
                        // by the using block. The result is the earliest date that control
                        // accepts.
                        using (DateTimePicker dtp = new DateTimePicker())
                        {
                            return dtp.MinDate;
                        }

                    default:
                        return DateTime.Today;

                }
            }
        }

        /// <summary>
        /// Only the month cases, Next90Days and PreviousYear get an explicit end. Every other
        /// member, including ThisYear and the Last* ranges, ends today.
        /// </summary>
        public DateTime EndDateValue
        {
            get
            {
                switch (Value.ToString())
                {
                    case "PreviousMonth":
                        // The last day of the month comes from taking the first of that month,
                        // adding one month and stepping back a day. For February in a non-leap
                        // year, this gives 1 March minus one day, which is 28.
                        return new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1).AddMonths(1).AddDays(-1).Day);

                    case "NextMonth":
                        return new DateTime(DateTime.Today.AddMonths(1).Year, DateTime.Today.AddMonths(1).Month, new DateTime(DateTime.Today.AddMonths(1).Year, DateTime.Today.AddMonths(1).Month, 1).AddMonths(1).AddDays(-1).Day);

                    case "ThisMonth":
                        return new DateTime(DateTime.Today.Year, DateTime.Today.Month, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1).Day);

                    case "Next90Days":
                        return DateTime.Today.AddDays(90);

                    case "PreviousYear":
                        return new DateTime(DateTime.Today.AddYears(-1).Year, 12, 31);
                }

                return DateTime.Today;
            }
        }

        /// <summary>
        /// Month names come from the current culture, so they follow the user's language. Any
        /// member not listed returns "Unknown".
        /// </summary>
        public string DisplayValue
        {
            get
            {
                switch (Value.ToString())
                {
                    case "ThisMonth":
                        return "This Month (" + CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Today.Month) + ")";

                    case "PreviousMonth":
                        return "Previous Month (" + CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Today.AddMonths(-1).Month) + ")";

                    case "NextMonth":
                        return "Next Month (" + CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Today.AddMonths(1).Month) + ")";

                    case "Next90Days":
                        return "Next 90 Days";

                    case "ThisYear":
                        return "This Year (" + DateTime.Today.Year.ToString() + ")";

                    case "PreviousYear":
                        return "Previous Year (" + DateTime.Today.AddYears(-1).Year.ToString() + ")";

                    case "Last30Days":
                        return "Last 30 Days";

                    case "Last3Months":
                        return "Last 3 Months";

                    case "Last6Months":
                        return "Last 6 Months";

                    case "Last1Year":
                        return "Last 12 Months";

                    case "Last10Years":
                        return "Last 10 Years";

                    case "AllDates":
                        return "*All Dates*";

                    default:
                        return "Unknown";
                }
            }
        }

        /// <summary>
        /// Only the wrapped enum value is compared. Null or any object that is not a DateRange
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            DateRange dr = obj as DateRange;
            if (dr == null) return false;

            return (dr.Value == this.Value);
        }

        /// <summary>
        /// Hashes the same value that Equals compares, so equal instances land in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
