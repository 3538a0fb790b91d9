/*
 * Converts two Persian date strings to Gregorian dates and returns the number of days from the
 * first to the second.
 */
using System;
using FarsiLibrary.Utils;
namespace QuareLio
{
    public class GlobalClass
    {

        public int GetDateDiff(string fromDate, string ChequeDate)
        {
            int pnDiffDate;
            try
            {
                DateTime newFromDate = PersianDateConverter.ToGregorianDateTime(new PersianDate(fromDate));
                DateTime newToDate = PersianDateConverter.ToGregorianDateTime(new PersianDate(ChequeDate));
                int intFromDateOfYear = newFromDate.DayOfYear;

                // Each year of difference counts as 365 days, so day 360 to day 5 of the next year
                // gives 365 + 5 - 360 = 10.
                int intToTempDiff = ((newToDate.Year - newFromDate.Year) * 365) + newToDate.DayOfYear;
                pnDiffDate = intToTempDiff - intFromDateOfYear;
                if (pnDiffDate < 0) pnDiffDate = 0;
                return pnDiffDate;
            }
            catch
            {
                // An unparseable date also yields 0, the same as a past or same-day date.
                return 0;
            }
        }
    }

}
