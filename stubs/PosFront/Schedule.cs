/*
 * Stand-in for the host point-of-sale program's Schedule: one entry of a statement schedule,
 * either a day of the week or a day of the month. The unused half is -1 (weekday) or 0 (month
 * day), which is how the callers tell the two kinds apart.
 */
using System;

namespace PosFront
{
    public class Schedule
    {
        public int DayOfWeek { get; }
        public int MonthDay { get; }

        public Schedule(DayOfWeek dayOfWeek)
        {
            DayOfWeek = (int)dayOfWeek;
            MonthDay = 0;
        }

        public Schedule(int monthDay)
        {
            DayOfWeek = -1;
            MonthDay = monthDay;
        }
    }
}
