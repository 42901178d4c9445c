/*
 * Keeps one static list of timers that is re-sorted by expiration on every Add, so index 0 is the
 * soonest to expire. Because of this, an index can point to a different timer after any Add or
 * Delete. Each member that takes an index checks it and returns a fallback instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandeLio
{
    public static class Timers
    {
        public static void Add(string NameLang1, string NameLang2, DateTime Expiration)
        {
            Timer t = new Timer(NameLang1, NameLang2, Expiration);
            timers.Add(t);
            // Sorting uses Timer.CompareTo, earliest expiration first.
            timers.Sort();
        }

        public static int Count
        {
            get { return timers.Count; }
        }

        public static void Delete(int index)
        {
            if (index >= 0 && index < timers.Count)
                timers.RemoveAt(index);
        }

        public static string GetTimerName(int index, int lang)
        {
            if (index >= 0 && index < timers.Count)
                if (lang == 1)
                    return timers[index].NameLang2;
                else
                    return timers[index].NameLang1;
            else
                return string.Empty;
        }

        public static DateTime GetTimerExpiration(int index)
        {
            // An invalid index returns the current time, as if that timer expired right now.
            if (index >= 0 && index < timers.Count)
                return timers[index].Expiration;
            else
                return Seltara.TimeAPI.Now;
        }

        public static TimeSpan GetTimeRemaining(int index)
        {
            if (index >= 0 && index < timers.Count)
            {
                TimeSpan ts = timers[index].Expiration - Seltara.TimeAPI.Now;
                // Negative spans clamp to zero, so an expired timer reports zero remaining, the
                // same as an invalid index.
                if (ts.TotalMilliseconds >= 0)
                    return ts;
            }
            return new TimeSpan(0, 0, 0);
        }

        public static bool TimerExpired(int index)
        {
            if (index >= 0 && index < timers.Count)
            {
                TimeSpan ts = timers[index].Expiration - Seltara.TimeAPI.Now;
                // Exactly zero remaining counts as expired, since only a strictly positive span
                // returns false; an invalid index also reports expired.
                if (ts.TotalMilliseconds > 0)
                    return false;
            }
            return true;
        }

        #region Private Fields
        /// <summary>
        /// Shared by all callers for the life of the process.
        /// </summary>
        private static List<Timer> timers = new List<Timer>();
        #endregion // Private Fields
    }
}
