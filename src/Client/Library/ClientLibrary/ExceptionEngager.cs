using System;
using Microsoft.Extensions.Logging;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Library.ClientLibrary
{
	/// <summary>
	/// Runs a piece of code and logs what it throws instead of passing it on.
	/// </summary>
	public static class ExceptionEngager
	{
		private static readonly ILogger log = AppLogger.CreateLogger(typeof(ExceptionEngager));

		public static void TryCode(Action code)
		{
			try
			{
				code();
			}
			catch (Exception exception)
			{
				log.LogError(exception, "Code failed");
			}
		}
	}
}
