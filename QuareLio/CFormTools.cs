using System;
using System.Globalization;

namespace Commponet.MRM
{
    public class CFormTools
    {
        /// <summary>
        /// Today's date as Persian text in the form yyyy/MM/dd.
        /// </summary>
        public static string GetCurrentDate()
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime now = DateTime.Now;
            return string.Format("{0:0000}/{1:00}/{2:00}", pc.GetYear(now), pc.GetMonth(now), pc.GetDayOfMonth(now));
        }
    }
}
