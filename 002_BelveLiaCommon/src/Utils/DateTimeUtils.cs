/*
 * Converts counts of seconds into local DateTime values.
 */
using System;

namespace BelveLia.Common.Utils
{
    public class DateTimeUtils
    {
        public static DateTime UnixTimeStampToDateTime(int unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // Seconds are added to the UTC epoch, then the result is converted to the local zone.
            // For example, 86400 is one day past the epoch in UTC before the shift.
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }

        public static DateTime PhpTimeStampToDateTime(int secondsFromNow)
        {
            DateTime dtDateTime = System.DateTime.Now;
            // The offset is from the current local time, not the epoch, so 3600 gives one hour
            // from now. ToLocalTime leaves a Local-kind value unchanged.
            dtDateTime = dtDateTime.AddSeconds(secondsFromNow).ToLocalTime();
            return dtDateTime;
        }
    }
}
