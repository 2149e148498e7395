namespace TelreRo.TrainingManager.Reports
{
    /// <summary>
    /// The date ranges a report can cover. DateRange switches on each member's name.
    /// </summary>
    public enum ReportDateRange
    {
        ThisMonth,
        NextMonth,
        PreviousMonth,
        Next90Days,
        ThisYear,
        PreviousYear,
        Last30Days,
        Last3Months,
        Last6Months,
        Last1Year,
        Last10Years,
        AllDates
    }
}
