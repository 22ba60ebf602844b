/*
 * Rounds a DateTime down or up to a multiple of some minutes within its hour, or of some hours
 * within its day. The value comes back unchanged at 23:59:59 or when the arithmetic throws, as
 * with a step of zero.
 */
using System;

namespace SharedLayer.Extensions
{
	public static class DatetimeExtensions
	{
		public static DateTime? RoundedByMinute(this DateTime dateTime, int minutes, DateTimeRounding mode = DateTimeRounding.RoundDown)
		{
			try
			{
				// se data è 23:59:59 non effettuo alcuna operazione
				if (dateTime.Hour == 23 && dateTime.Minute == 59 && dateTime.Second == 59)
					return dateTime;

				int addMinute = 0;

				// RoundUp adds one whole step only when the time is off a boundary: with 15,
				// 10:07:30 becomes 10:22:30 and then drops 7:30 to give 10:15, while 10:15:00
				// stays as it is.
				if (mode == DateTimeRounding.RoundUp &&
					(dateTime.Minute % minutes != 0 || dateTime.Second != 0 || dateTime.Millisecond != 0))
					addMinute = minutes;


				return dateTime.AddMinutes(addMinute)
					.AddMinutes(-(dateTime.Minute % minutes))
					.AddSeconds(-dateTime.Second)
					.AddMilliseconds(-dateTime.Millisecond);
			}
			catch (Exception)
			{ }

			return dateTime;
		}

		public static DateTime? RoundedByHour(this DateTime dateTime, int hours, DateTimeRounding mode = DateTimeRounding.RoundDown)
		{
			try
			{
				// se data è 23:59:59 non effettuo alcuna operazione
				if (dateTime.Hour == 23 && dateTime.Minute == 59 && dateTime.Second == 59)
					return dateTime;

				int addHour = 0;

				if (mode == DateTimeRounding.RoundUp &&
					 (dateTime.Hour % hours != 0 ||
					  dateTime.Minute != 0 ||
					  dateTime.Second != 0 ||
					 dateTime.Millisecond != 0))
					addHour = hours;

				// These are the same steps counted in hours: with 4, RoundDown takes 10:07 to
				// 08:00 and RoundUp takes it to 12:00.
				return dateTime.AddHours(addHour)
					.AddHours(-(dateTime.Hour % hours))
					.AddMinutes(-dateTime.Minute)
					.AddSeconds(-dateTime.Second)
					.AddMilliseconds(-dateTime.Millisecond);
			}
			catch (Exception)
			{ }

			return dateTime;
		}
	}

}
