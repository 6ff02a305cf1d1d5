/*
 * Returns the current date and time in UTC as a DateTime value.
 */
using System;

namespace ZalleDor
{
    static class GetAndSetSystemTime
    {
        public static DateTime GetCurrentSystemDateAndTimeFormatted()
        {
            return DateTime.UtcNow;
        }
    }
}
