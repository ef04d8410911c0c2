/*
 * Formats the current local date in the Persian solar calendar as yyyy/MM/dd text, and the current
 * time as 24-hour HH:mm:ss text.
 */
using System;
using System.Globalization;

namespace GAMENET3
{
    public class DATE_TIME
    {
        // تاریخ امروز به شمسی: yyyy/MM/dd
        public string GET_DATE()
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime now = DateTime.Now;
            // All three parts come from one DateTime value, so they cannot straddle midnight;
            // month 3, day 7 pads to 03/07.
            return string.Format("{0:0000}/{1:00}/{2:00}", pc.GetYear(now), pc.GetMonth(now), pc.GetDayOfMonth(now));
        }

        public string GET_TIME()
        {
            return DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
