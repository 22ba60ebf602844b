using System;

namespace SharedLayer.Helpers
{
	public static class CacheExpiryCalculator
	{
		/// <summary>
		/// Calcola il timespan all'intervallo più vicino basato sulla data corrente UTC (DateTime.UtcNow)
		/// </summary>
		public static TimeSpan GetNextIntervalUTCExpiry(TimeSpan interval)
			=> GetNextIntervalExpiry(DateTime.UtcNow, interval);

		/// <summary>
		/// Calcola il timespan all'intervallo più vicino basato sulla data corrente (DateTime.Now)
		/// </summary>
		public static TimeSpan GetNextIntervalExpiry(TimeSpan interval)
			=> GetNextIntervalExpiry(DateTime.Now, interval);

		/// <summary>
		/// Calcola il timespan all'intervallo più vicino basato su dateTime informato
		/// </summary>
		public static TimeSpan GetNextIntervalExpiry(DateTime dateTime, TimeSpan interval)
		{
            // Time already elapsed in the current interval, counted from tick zero. Example: 10:07
            // with a 15-minute interval gives 7 minutes.
            var timeSince = new TimeSpan(dateTime.Ticks % interval.Ticks);
            // Adds 20% of the interval. With 15 minutes that is 3 minutes, so 10:07 expires after
            // 8 + 3 = 11 minutes, at 10:18. Expiry always lands just after a boundary, not on it.
            // A zero interval throws DivideByZeroException here.
            var toleranceFactor = TimeSpan.FromTicks((long)(interval.Ticks * 0.2));

            // Sottrai timeSince dall'intervallo e aggiungo il factor per evitare problemi di approssimazione
            return interval - timeSince + +toleranceFactor;
        }

        /// <summary>
        /// Calcola prossimo DateTime basato sulla data corrente (DateTime.Now) + intervallo
        /// </summary>
        public static DateTime GetNextDateTimeExiry(TimeSpan interval)
            => DateTime.Now.Add(GetNextIntervalExpiry(interval));
    }

}
