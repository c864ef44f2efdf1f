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
        long reslt = calculate(dt);
        return reslt;
    }

    private long calculate(DateTime d)
    {
        // Negative when d is earlier than cur.
        TimeSpan diff = d - cur;
        long time = (diff.Days) * 24 * 60 * 60 * 1000 + (diff.Hours) * 60 * 60 * 1000 + (diff.Minutes) * 60 * 1000 +
            (diff.Seconds) * 1000 + (diff.Milliseconds);
        return time;
    }
    

    public static long totalMilis(DateTime interval)
    {

        // Date is dropped. 01:02:03.004 gives 3,723,004, and the count restarts at 0 each
        // midnight.
        return interval.Hour * 60 * 60 * 1000 + interval.Minute * 60 * 1000 + interval.Second * 1000 + interval.Millisecond;
    }
}
