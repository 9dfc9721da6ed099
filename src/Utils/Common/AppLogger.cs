/*
 * Adapts log4net to the Microsoft.Extensions.Logging ILogger interface. CreateLogger wraps the
 * log4net logger for a type in a private adapter, and the adapter maps each LogLevel onto a
 * log4net level the same way in IsEnabled and in Log, so the check and the write agree.
 */
using System;
using log4net;
using Microsoft.Extensions.Logging;

namespace PELDEBEX.Utils.Common
{
	/// <summary>
	/// Hands out loggers named after a type; they write through log4net.
	/// </summary>
	public static class AppLogger
	{
		public static ILogger CreateLogger(Type type)
		{
			// A null type falls back to a logger named after AppLogger.
			return new Log4NetLogger(LogManager.GetLogger(type ?? typeof(AppLogger)));
		}

		private sealed class Log4NetLogger : ILogger
		{
			private readonly ILog m_log;

			public Log4NetLogger(ILog log)
			{
				m_log = log;
			}

			public IDisposable BeginScope<TState>(TState state)
			{
				return null;
			}

			public bool IsEnabled(LogLevel logLevel)
			{
				switch (logLevel)
				{
					// Trace has no log4net counterpart, so it shares the debug level.
					case LogLevel.Trace:
					case LogLevel.Debug:
						return m_log.IsDebugEnabled;
					case LogLevel.Information:
						return m_log.IsInfoEnabled;
					case LogLevel.Warning:
						return m_log.IsWarnEnabled;
					case LogLevel.None:
						return false;
					// Error, Critical and any other value go to log4net's error level.
					default:
						return m_log.IsErrorEnabled;
				}
			}

			public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
			{
				string message = formatter(state, exception);
				switch (logLevel)
				{
					case LogLevel.Trace:
					case LogLevel.Debug:
						m_log.Debug(message, exception);
						break;
					case LogLevel.Information:
						m_log.Info(message, exception);
						break;
					case LogLevel.Warning:
						m_log.Warn(message, exception);
						break;
					case LogLevel.None:
						break;
					default:
						m_log.Error(message, exception);
						break;
				}
			}
		}
	}
}
