// Stand-in for FarsiLibrary.Utils (Persian dates), which no package registry serves: only the
// members this project calls, computed with System.Globalization.PersianCalendar.
using System;
using System.Globalization;

namespace FarsiLibrary.Utils
{
    /// <summary>
    /// A Persian date read from text in the form "yyyy/MM/dd"; text that is no date throws.
    /// </summary>
    public class PersianDate
    {
        public PersianDate(string date)
        {
            string[] parts = date.Split('/');
            Year = int.Parse(parts[0]);
            Month = int.Parse(parts[1]);
            Day = int.Parse(parts[2]);
        }

        public int Year { get; private set; }
        public int Month { get; private set; }
        public int Day { get; private set; }
    }

    public static class PersianDateConverter
    {
        public static DateTime ToGregorianDateTime(PersianDate date)
        {
            return new PersianCalendar().ToDateTime(date.Year, date.Month, date.Day, 0, 0, 0, 0);
        }
    }
}
