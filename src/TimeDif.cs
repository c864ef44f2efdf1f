/*
 * Millisecond time helpers. totalMilis turns a DateTime into milliseconds from its ticks, which
 * Needle uses for its delays, and Difference returns the milliseconds from cur to a given time.
 */
using UnityEngine;
using System;

public class TimeDif
{
    public DateTime cur;

    public TimeDif()
    {

    }

    public long Difference(DateTime dt)
    {
        return calculate(dt);
    }

    private long calculate(DateTime d)
    {
        TimeSpan diff = d - cur;
        // Example: 1 day, 2 seconds and 5 ms gives 86,400,000 + 2,000 + 5 = 86,402,005.
        return (long)(diff.Days) * 24 * 60 * 60 * 1000 + (diff.Hours) * 60 * 60 * 1000 + (diff.Minutes) * 60 * 1000 +
            (diff.Seconds) * 1000 + (diff.Milliseconds);
    }
    

    public static long totalMilis(DateTime interval)
    {

        // Counted from the start of year 1, so differences hold across midnight.
        return interval.Ticks / TimeSpan.TicksPerMillisecond;
    }
}
