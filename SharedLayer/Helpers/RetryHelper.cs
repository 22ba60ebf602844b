/*
 * Runs an async operation and retries on any exception with doubling delays: the defaults allow
 * four attempts, waiting 200, 400 and 800 ms, and then rethrow the last exception.
 */
using System;
using System.Threading.Tasks;

namespace SharedLayer.Helpers
{

	public static class RetryHelper
	{
		public static async Task<T> ExecuteWithRetryAsync<T>(Func<Task<T>> operation, int maxRetries = 3, int initialDelayMilliseconds = 200)
		{
			int attempt = 0;
			int delay = initialDelayMilliseconds;

			while (true)
			{
				try
				{
					return await operation();
				}
				catch (Exception)
				{
					attempt++;

					if (attempt > maxRetries)
						throw;

					await Task.Delay(delay);
					delay *= 2;
				}
			}
		}
	}

}
