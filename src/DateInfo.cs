/*
 * Supplies the current local date, at midnight, as a static property.
 */
using System;

namespace CacheStats
{
    public class DateInfo
    {
        public static DateTime Today
        {
            get { return DateTime.Today; }
        }
    }
}
